/*
 * Collects the settings of the sheet the host writes: the file path, its format and the roof type
 * (the group number of one of the three product tabs). OK with an empty path says so and stays
 * open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alderix.Core
{
    public enum ReportFormat
    {
        Pdf,
        Xlsx
    }

    public class ReportForm : Form
    {
        /// <summary>
        /// Group numbers of the roof type list's entries, in its order.
        /// </summary>
        private static readonly int[] roofTypes = { 1, 3, 4 };

        private TextBox pathTextBox;
        private Button browseBtn;
        private ComboBox formatComboBox;
        private ComboBox roofTypeComboBox;
        private Label messageLabel;
        private Button okBtn;
        private Button cancelBtn;

        public ReportForm()
        {
            InitializeComponent();
            formatComboBox.Items.AddRange(new object[] { ReportFormat.Pdf, ReportFormat.Xlsx });
            formatComboBox.SelectedIndex = 0;
            // These entries must stay in step with roofTypes. For example, index 1 ("Panele")
            // gives group 3.
            roofTypeComboBox.Items.AddRange(new object[] { "Blachodachówka", "Panele", "Blachy trapezowe" });
            roofTypeComboBox.SelectedIndex = 0;
        }

        public string Path
        {
            get { return pathTextBox.Text; }
        }

        public ReportFormat ReportFormat
        {
            // The cast relies on a selection being present: the list is a drop-down list, and the
            // constructor preselects Pdf.
            get { return (ReportFormat)formatComboBox.SelectedItem; }
        }

        public int RoofType
        {
            // Example: the third entry, index 2, returns group 4.
            get { return roofTypes[roofTypeComboBox.SelectedIndex]; }
        }

        private void browseBtn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The file filter follows the format chosen when the dialog opens. Changing the
                // format afterwards leaves an already chosen path and its extension as they are.
                dialog.Filter = ReportFormat == ReportFormat.Pdf ? "PDF (*.pdf)|*.pdf" : "Excel (*.xlsx)|*.xlsx";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    pathTextBox.Text = dialog.FileName;
                }
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // A whitespace-only path counts as empty. The path is not otherwise checked or
            // normalised.
            if (String.IsNullOrWhiteSpace(Path))
            {
                messageLabel.Text = "Podaj ścieżkę pliku.";
                return;
            }
            messageLabel.Text = String.Empty;
            // okBtn has no DialogResult of its own, so both clicks and Enter (it is the
            // AcceptButton) go through this check before the form closes with OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            Label pathLabel = new Label { Text = "Plik:", Location = new Point(12, 15), AutoSize = true };
            Label formatLabel = new Label { Text = "Format:", Location = new Point(12, 48), AutoSize = true };
            Label roofTypeLabel = new Label { Text = "Rodzaj pokrycia:", Location = new Point(12, 81), AutoSize = true };
            pathTextBox = new TextBox();
            browseBtn = new Button();
            formatComboBox = new ComboBox();
            roofTypeComboBox = new ComboBox();
            messageLabel = new Label();
            okBtn = new Button();
            cancelBtn = new Button();
            SuspendLayout();

            pathTextBox.Location = new Point(150, 12);
            pathTextBox.Name = "pathTextBox";
            pathTextBox.Width = 260;

            browseBtn.Location = new Point(416, 11);
            browseBtn.Name = "browseBtn";
            browseBtn.Size = new Size(30, 23);
            browseBtn.Text = "...";
            browseBtn.Click += browseBtn_Click;

            formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            formatComboBox.Location = new Point(150, 45);
            formatComboBox.Name = "formatComboBox";
            formatComboBox.Width = 120;

            roofTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            roofTypeComboBox.Location = new Point(150, 78);
            roofTypeComboBox.Name = "roofTypeComboBox";
            roofTypeComboBox.Width = 180;

            messageLabel.AutoSize = true;
            messageLabel.ForeColor = Color.Red;
            messageLabel.Location = new Point(12, 116);
            messageLabel.Name = "messageLabel";

            okBtn.Location = new Point(290, 140);
            okBtn.Name = "okBtn";
            okBtn.Text = "OK";
            okBtn.Click += okBtn_Click;

            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(371, 140);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Text = "Anuluj";

            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            ClientSize = new Size(458, 175);
            Controls.AddRange(new Control[] { pathLabel, pathTextBox, browseBtn, formatLabel, formatComboBox, roofTypeLabel, roofTypeComboBox, messageLabel, okBtn, cancelBtn });
            Font = SystemFonts.MessageBoxFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReportForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Generuj zestawienie";
            ResumeLayout(false);
        }
    }
}
