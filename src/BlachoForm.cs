/*
 * Drives the product-picker dialog: the constructor docks four group views and opens the roof tile
 * tab, and LoadDatabase hands them the database and one shared swatch ImageList, which
 * ReloadDatabase fills. Tab buttons switch which view is shown and highlighted. The caller passes
 * values in through SetFormData before showing the dialog, and BlachoForm_Shown copies them into
 * the views. The insert and report buttons write their result into the same dictionary, set
 * FormResult and close, so the caller reads both after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alderix.Core.Properties;
using System.Drawing.Drawing2D;

namespace Alderix.Core
{
    public partial class BlachoForm : Form
    {
        #region private fields        
        private Color normal = Color.Black;
        private Color clicked = Color.FromArgb(255, 8, 78, 148);
        private Pen edgePen = new Pen(Color.White, 2.0f);

        /// <summary>
        /// The highlighted tab button, or null before the first ButtonClick.
        /// </summary>
        private Button btnclicked;
        /// <summary>
        /// Exchanges values with the caller in both directions, such as "slope" and "selection"
        /// going in, and "item", "gutter" or "path" coming out.
        /// </summary>
        private Dictionary<string, object> formdata = new Dictionary<string, object>();

        private GenericProductGroupView rooftilesView = new GenericProductGroupView();
        private GenericProductGroupView roofshinglesView = new GenericProductGroupView();
        private GenericProductGroupView trapezoidsView = new GenericProductGroupView();
        private GutterGroupView gutterGroupView;
        private ReportForm reportForm;

        /// <summary>
        /// One ImageList shared by every view, so refilling it in ReloadDatabase updates the
        /// swatches in all tabs.
        /// </summary>
        private ImageList colorCache = new ImageList();
        private IItemsView currentView;
        private Database db;
        #endregion

        #region ctor
        public BlachoForm()
        {            
            InitializeComponent();
            Font = SystemFonts.MessageBoxFont;

            btmPanel.BackColor = clicked;
            linkLabel.LinkColor = clicked;
            
            Controls.Add(rooftilesView);            
            rooftilesView.Dock = DockStyle.Fill;            

            Controls.Add(roofshinglesView);            
            roofshinglesView.Dock = DockStyle.Fill;            

            Controls.Add(trapezoidsView);            
            trapezoidsView.Dock = DockStyle.Fill;
            
            gutterGroupView = new GutterGroupView();
            Controls.Add(gutterGroupView);            
            gutterGroupView.Dock = DockStyle.Fill;                                    

            // Opens on the roof tile tab and highlights tilesBtn; the other views stay visible
            // underneath until a later switch hides them, so only BringToFront keeps this one on
            // top.
            TabButtonClick(tilesBtn, rooftilesView);

            colorCache.ColorDepth = ColorDepth.Depth32Bit;
            // Matches imageSize in ReloadDatabase, so the 48 by 48 swatches are stored without
            // scaling.
            colorCache.ImageSize = new Size(48, 48);
        }
        #endregion

        #region public
        /// <summary>
        /// The gutter tab starts hidden in the designer and only shows when a caller sets this to
        /// true.
        /// </summary>
        public bool ShowGutters 
        {
            get
            {
                return gutterBtn.Visible;
            }
            set
            {
                gutterBtn.Visible = value;
            }
        }
        public BTFormResult FormResult { get; set; }
        public void SetFormData(string key, object value)
        {
            formdata[key] = value;
        }
        public object GetFormData(string key)
        {
            if (formdata.ContainsKey(key))
            {
                return formdata[key];
            }

            return null;
        }

        /// <summary>
        /// Returns default(T) when the key is missing or the stored value is null or of another
        /// type; a boxed int 5 stored under "slope" gives 0.0 for T = double, because an int is not
        /// a double.
        /// </summary>
        public T GetFormData<T>(string key)
        {
            if (formdata.ContainsKey(key))
            {
                object val = formdata[key];
                if (val is T)
                {
                    return (T)val;
                }
                else
                {
                    return default(T);
                }
            }
            else
            {
                return default(T);
            }
        }
        public void DeleteFormData()
        {
            formdata.Clear();
        }

        /// <summary>
        /// The views must hold colorCache before ReloadDatabase fills it, because they look up
        /// swatches by colour name.
        /// </summary>
        public void LoadDatabase(Database database)
        {
            db = database;
            rooftilesView.ColorCache = colorCache;
            roofshinglesView.ColorCache = colorCache;
            trapezoidsView.ColorCache = colorCache;
            gutterGroupView.ColorCache = colorCache;
            
            ReloadDatabase();
        }

        private void ReloadDatabase()
        {
            // Each generic view gets the same database and a different group number.
            rooftilesView.LoadData(db, 1);
            roofshinglesView.LoadData(db, 3);
            trapezoidsView.LoadData(db, 4);
            gutterGroupView.LoadData(db);

            const int imageSize = 48;

            const float lengthToHeight = 1.0865384f;
            const float triangleToLength = 0.26548672f;
            const double radiansPerDegree = 2 * Math.PI / 360;
            const float height = 34;

            // Works out the swatch shape: an ellipse 34 wide with a triangle above it. length is
            // about 36.94 and triangleheight about 9.81, so with center = 24 the ellipse top is about
            // 24 - 13.57 = 10.43.
            float length = lengthToHeight * height;
            float triangleheight = length * triangleToLength;
            float center = imageSize / 2;
            float top = center - (length - triangleheight) / 2;

            double angle = 45 * radiansPerDegree;
            // At 45 degrees, x1 is about 12.02 and y1 is about 13.06, so top2 is about 10.43 +
            // 18.47 - 13.06 = 15.84. The triangle base therefore spans x 11.98 to 36.02 on a line
            // inside the ellipse, and its apex sits near y 0.62.
            double x1 = Math.Sin(angle) * height / 2;
            double y1 = Math.Cos(angle) * length / 2;

            float top2 = top + length / 2 - (float)y1;
            
            // Clearing first lets a reload after a download replace the swatches rather than add
            // duplicates.
            colorCache.Images.Clear();
            foreach (BTColor color in db.Colors)
            {
                // Takes only the red, green and blue bytes and drops alpha, so every swatch is
                // opaque; 0x00336699 gives 51, 102, 153.
                int rgb_r = (color.ARGBColor & 0x00ff0000) >> 16;
                int rgb_g = (color.ARGBColor & 0x0000ff00) >> 8;
                int rgb_b = (color.ARGBColor & 0x000000ff);

                Color c = Color.FromArgb(rgb_r, rgb_g, rgb_b);
                Bitmap im = new Bitmap(imageSize, imageSize, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics gr = Graphics.FromImage(im);
                gr.SmoothingMode = SmoothingMode.HighQuality;
                using (Brush b = new SolidBrush(c))
                {
                    gr.FillEllipse(b, (imageSize - height) / 2, top, height, length);

                    PointF[] points = 
                    {
                        new PointF(center, top - triangleheight),
                        new PointF(center - (float)x1, top2),
                        new PointF(center + (float)x1, top2)
                    };

                    gr.FillPolygon(b, points);
                }
                gr.Dispose();
                // Keyed by ColorName, which is how the views find a colour's swatch.
                colorCache.Images.Add(color.ColorName, im);
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Keeps exactly one tab highlighted: the previous button returns to black and the new one
        /// takes the blue.
        /// </summary>
        private void ButtonClick(Button b)
        {
            if (btnclicked != null)
            {
                btnclicked.BackColor = normal;                
            }
            btnclicked = b;
            btnclicked.BackColor = clicked;            
        }

        private void ButtonPaint(Button b, PaintEventArgs e)
        {            
            Graphics g = e.Graphics;
            // Draws 2-pixel white lines on the left and right edges of the button.
            g.DrawLine(edgePen, 0, 0, 0, b.Height);
            g.DrawLine(edgePen, b.Width, 0, b.Width, b.Height);
        }

        private void TabButtonClick(object sender, IItemsView view)
        {
            // Casts each view to Control, so every IItemsView passed in must also be a Control.
            Control c = currentView as Control;
            if (currentView != null)
            {
                c.Visible = false;
            }
            currentView = view;
            c = currentView as Control;
            c.Visible = true;
            // Also moves the view to the front of the z-order, so the Fill docking gives it the
            // space left by the top and bottom panels.
            c.BringToFront();
            ButtonClick(sender as Button);
        }

        private void tilesBtn_Click(object sender, EventArgs e)
        {
            TabButtonClick(sender, rooftilesView);
            logoPB.Image = Resources.bt_2020L;
        }

        private void shingleBtn_Click(object sender, EventArgs e)
        {
            TabButtonClick(sender, roofshinglesView);
            logoPB.Image = Resources.bt_2020L;
        }

        private void trapezBtn_Click(object sender, EventArgs e)
        {
            TabButtonClick(sender, trapezoidsView);
            logoPB.Image = Resources.bt_2020L;
        }

        private void gutterBtn_Click(object sender, EventArgs e)
        {
            TabButtonClick(sender, gutterGroupView);
            // Only the gutter tab shows a different logo.
            logoPB.Image = Resources.KROP_2020l;
        }
        #endregion

        private void BlachoForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Works while a child control has focus because the designer sets KeyPreview.
            if (e.KeyCode == Keys.F11)
            {
                AlderixApp.Instance.ShowEventLog();                
            }
        }
        
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DownloaderForm downloaderForm = new DownloaderForm() { Database = db };
            if (downloaderForm.ShowDialog() == DialogResult.OK)
            {
                // Saves the downloaded data to disk first, then redraws every view and swatch from
                // it.
                AlderixApp.SerializeDatabase();
                ReloadDatabase();
            }
            downloaderForm.Dispose();
        }

        private void BlachoForm_Shown(object sender, EventArgs e)
        {            
            // Runs at first display, so the caller must set "slope" and "selection" before showing
            // the form; a missing key gives 0. The gutter view takes neither value.
            rooftilesView.ProjectSelectionSlope = this.GetFormData<double>("slope");
            rooftilesView.ProjectSelectionType = this.GetFormData<int>("selection");
            roofshinglesView.ProjectSelectionSlope = this.GetFormData<double>("slope");
            roofshinglesView.ProjectSelectionType = this.GetFormData<int>("selection");
            trapezoidsView.ProjectSelectionSlope = this.GetFormData<double>("slope");
            trapezoidsView.ProjectSelectionType = this.GetFormData<int>("selection");
        }

        private void sheetBtn_Click(object sender, EventArgs e)
        {
            // The report dialog is created once and reused, so its fields keep the last entries
            // between clicks.
            if (reportForm == null)
            {
                reportForm = new ReportForm();
            }

            if (reportForm.ShowDialog() == DialogResult.OK)
            {
                SetFormData("path", reportForm.Path); 
                SetFormData("format", reportForm.ReportFormat);
                SetFormData("rooftype", reportForm.RoofType);
                FormResult = BTFormResult.CreateSheet;
                // Sets DialogResult before Close, so the caller sees OK together with CreateSheet
                // and the three stored report settings.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void insertBtn_Click(object sender, EventArgs e)
        {
            // Gutters are stored as a Tuple of gutter and colour under "gutter", while other
            // products are stored as a SelectedItem under "item".
            if (currentView == gutterGroupView)
            {
                Tuple<BTGutter, BTColor> g = new Tuple<BTGutter, BTColor>(gutterGroupView.SelectedItem, gutterGroupView.SelectedColor);
                SetFormData("gutter", g);
                FormResult = BTFormResult.InsertGutter;
            }
            else
            {
                GenericProductGroupView genericView = currentView as GenericProductGroupView;
                SelectedItem item = genericView.SelectedItem;                
                SetFormData("item", item);

                // The product's IsWall flag decides whether the caller inserts a wall or a roof.
                if (item.Product.IsWall)
                {
                    FormResult = BTFormResult.InsertWall;
                }
                else
                {
                    FormResult = BTFormResult.InsertRoof;
                }
            }

            // The designer gives insertBtn DialogResult.OK, so closing here returns OK to the
            // caller.
            Close();
        }
    }
}
