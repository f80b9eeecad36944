namespace Alderix.Core
{
    partial class BlachoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlachoForm));
            this.topPanel = new System.Windows.Forms.Panel();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.tilesBtn = new System.Windows.Forms.Button();
            this.shingleBtn = new System.Windows.Forms.Button();
            this.trapezBtn = new System.Windows.Forms.Button();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.gutterBtn = new System.Windows.Forms.Button();
            this.btmPanel = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.sheetBtn = new System.Windows.Forms.Button();
            this.insertBtn = new System.Windows.Forms.Button();
            this.cclBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.logoPB = new System.Windows.Forms.PictureBox();
            this.topPanel.SuspendLayout();
            this.menuPanel.SuspendLayout();
            this.btmPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPB)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.linkLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1008, 103);
            this.topPanel.TabIndex = 0;
            // 
            // linkLabel
            // 
            this.linkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(826, 83);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(170, 13);
            this.linkLabel.TabIndex = 1;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Sprawdź dostępność aktualizacji...";
            this.linkLabel.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // tilesBtn
            // 
            this.tilesBtn.AutoSize = true;
            this.tilesBtn.BackColor = System.Drawing.Color.Transparent;
            this.tilesBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.tilesBtn.FlatAppearance.BorderSize = 0;
            this.tilesBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.tilesBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tilesBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tilesBtn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tilesBtn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.tilesBtn.Location = new System.Drawing.Point(0, 0);
            this.tilesBtn.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.tilesBtn.Name = "tilesBtn";
            this.tilesBtn.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tilesBtn.Size = new System.Drawing.Size(134, 25);
            this.tilesBtn.TabIndex = 0;
            this.tilesBtn.Text = "Blachodachówka";
            this.tilesBtn.UseVisualStyleBackColor = false;
            this.tilesBtn.Click += new System.EventHandler(this.tilesBtn_Click);
            // 
            // shingleBtn
            // 
            this.shingleBtn.AutoSize = true;
            this.shingleBtn.BackColor = System.Drawing.Color.Transparent;
            this.shingleBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.shingleBtn.FlatAppearance.BorderSize = 0;
            this.shingleBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.shingleBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.shingleBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shingleBtn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.shingleBtn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.shingleBtn.Location = new System.Drawing.Point(134, 0);
            this.shingleBtn.Name = "shingleBtn";
            this.shingleBtn.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.shingleBtn.Size = new System.Drawing.Size(90, 25);
            this.shingleBtn.TabIndex = 1;
            this.shingleBtn.Text = "Panele";
            this.shingleBtn.UseVisualStyleBackColor = false;
            this.shingleBtn.Click += new System.EventHandler(this.shingleBtn_Click);
            // 
            // trapezBtn
            // 
            this.trapezBtn.AutoSize = true;
            this.trapezBtn.BackColor = System.Drawing.Color.Transparent;
            this.trapezBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.trapezBtn.FlatAppearance.BorderSize = 0;
            this.trapezBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.trapezBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.trapezBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.trapezBtn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.trapezBtn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.trapezBtn.Location = new System.Drawing.Point(224, 0);
            this.trapezBtn.Name = "trapezBtn";
            this.trapezBtn.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trapezBtn.Size = new System.Drawing.Size(141, 25);
            this.trapezBtn.TabIndex = 2;
            this.trapezBtn.Text = "Blachy trapezowe";
            this.trapezBtn.UseVisualStyleBackColor = false;
            this.trapezBtn.Click += new System.EventHandler(this.trapezBtn_Click);
            // 
            // menuPanel
            // 
            this.menuPanel.BackColor = System.Drawing.Color.Black;
            this.menuPanel.Controls.Add(this.gutterBtn);
            this.menuPanel.Controls.Add(this.trapezBtn);
            this.menuPanel.Controls.Add(this.shingleBtn);
            this.menuPanel.Controls.Add(this.tilesBtn);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuPanel.Location = new System.Drawing.Point(0, 106);
            this.menuPanel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(1008, 25);
            this.menuPanel.TabIndex = 3;
            // 
            // gutterBtn
            // 
            this.gutterBtn.AutoSize = true;
            this.gutterBtn.BackColor = System.Drawing.Color.Transparent;
            this.gutterBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.gutterBtn.FlatAppearance.BorderSize = 0;
            this.gutterBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.gutterBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gutterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gutterBtn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gutterBtn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.gutterBtn.Location = new System.Drawing.Point(365, 0);
            this.gutterBtn.Name = "gutterBtn";
            this.gutterBtn.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gutterBtn.Size = new System.Drawing.Size(71, 25);
            this.gutterBtn.TabIndex = 3;
            this.gutterBtn.Text = "Rynny";
            this.gutterBtn.UseVisualStyleBackColor = false;
            this.gutterBtn.Visible = false;
            this.gutterBtn.Click += new System.EventHandler(this.gutterBtn_Click);
            // 
            // btmPanel
            // 
            this.btmPanel.Controls.Add(this.pictureBox);
            this.btmPanel.Controls.Add(this.sheetBtn);
            this.btmPanel.Controls.Add(this.insertBtn);
            this.btmPanel.Controls.Add(this.cclBtn);
            this.btmPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btmPanel.Location = new System.Drawing.Point(0, 571);
            this.btmPanel.Name = "btmPanel";
            this.btmPanel.Size = new System.Drawing.Size(1008, 70);
            this.btmPanel.TabIndex = 5;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(3, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(188, 64);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 3;
            this.pictureBox.TabStop = false;
            // 
            // sheetBtn
            // 
            this.sheetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sheetBtn.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheetBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.sheetBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.sheetBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.sheetBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sheetBtn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.sheetBtn.Location = new System.Drawing.Point(660, 35);
            this.sheetBtn.Name = "sheetBtn";
            this.sheetBtn.Size = new System.Drawing.Size(133, 23);
            this.sheetBtn.TabIndex = 2;
            this.sheetBtn.Text = "Generuj zestawienie...";
            this.sheetBtn.UseVisualStyleBackColor = false;
            this.sheetBtn.Click += new System.EventHandler(this.sheetBtn_Click);
            // 
            // insertBtn
            // 
            this.insertBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.insertBtn.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.insertBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.insertBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.insertBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.insertBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.insertBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.insertBtn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.insertBtn.Location = new System.Drawing.Point(840, 35);
            this.insertBtn.Name = "insertBtn";
            this.insertBtn.Size = new System.Drawing.Size(75, 23);
            this.insertBtn.TabIndex = 1;
            this.insertBtn.Text = "Wstaw";
            this.insertBtn.UseVisualStyleBackColor = false;
            this.insertBtn.Click += new System.EventHandler(this.insertBtn_Click);
            // 
            // cclBtn
            // 
            this.cclBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cclBtn.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cclBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cclBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cclBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.cclBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.cclBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cclBtn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.cclBtn.Location = new System.Drawing.Point(921, 35);
            this.cclBtn.Name = "cclBtn";
            this.cclBtn.Size = new System.Drawing.Size(75, 23);
            this.cclBtn.TabIndex = 0;
            this.cclBtn.Text = "Zamknij";
            this.cclBtn.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1008, 3);
            this.label1.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 568);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1008, 3);
            this.label2.TabIndex = 8;
            // 
            // logoPB
            // 
            this.logoPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.logoPB.Image = global::Alderix.Core.Properties.Resources.bt_2020L;
            this.logoPB.Location = new System.Drawing.Point(705, 12);
            this.logoPB.MaximumSize = new System.Drawing.Size(300, 70);
            this.logoPB.Name = "logoPB";
            this.logoPB.Size = new System.Drawing.Size(300, 70);
            this.logoPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoPB.TabIndex = 0;
            this.logoPB.TabStop = false;
            // 
            // BlachoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 641);
            this.Controls.Add(this.logoPB);
            this.Controls.Add(this.menuPanel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btmPanel);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "BlachoForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alderix";
            this.Shown += new System.EventHandler(this.BlachoForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BlachoForm_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.menuPanel.ResumeLayout(false);
            this.menuPanel.PerformLayout();
            this.btmPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.PictureBox logoPB;
        private System.Windows.Forms.Button tilesBtn;
        private System.Windows.Forms.Button shingleBtn;
        private System.Windows.Forms.Button trapezBtn;
        private System.Windows.Forms.Panel menuPanel;
        private System.Windows.Forms.Panel btmPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button insertBtn;
        private System.Windows.Forms.Button cclBtn;
        private System.Windows.Forms.Button gutterBtn;
        private System.Windows.Forms.Button sheetBtn;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
