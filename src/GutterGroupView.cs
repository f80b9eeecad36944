/*
 * The gutter tab of BlachoForm: the catalogue's gutters by name and the chosen gutter's colour
 * swatches. The first entry of each list is chosen after each fill.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alderix.Core
{
    public class GutterGroupView : UserControl, IItemsView
    {
        private ListBox gutterList;
        private ListView colorList;
        private List<BTColor> colors = new List<BTColor>();

        public GutterGroupView()
        {
            InitializeComponent();
            gutterList.SelectedIndexChanged += (s, e) => ShowColors();
        }

        public ImageList ColorCache
        {
            get { return colorList.LargeImageList; }
            set { colorList.LargeImageList = value; }
        }

        public BTGutter SelectedItem
        {
            get { return gutterList.SelectedItem as BTGutter; }
        }

        public BTColor SelectedColor
        {
            get { return GenericProductGroupView.ChosenSwatch(colorList); }
        }

        public void LoadData(Database db)
        {
            // Gutter colour ids are matched against the whole catalogue's colours by ColorID.
            // Unknown ids are skipped, and swatches follow the catalogue's order.
            colors = db.Colors ?? new List<BTColor>();
            gutterList.Items.Clear();
            if (db.Gutters != null)
                gutterList.Items.AddRange(db.Gutters.ToArray());
            // Selecting index 0 raises SelectedIndexChanged and so calls ShowColors. The direct
            // call also clears the swatches when there are no gutters.
            if (gutterList.Items.Count > 0)
                gutterList.SelectedIndex = 0;
            ShowColors();
        }

        private void ShowColors()
        {
            // When no gutter is chosen or its GutterColors is null, the swatch list is empty.
            List<int> ids = SelectedItem?.GutterColors ?? new List<int>();
            GenericProductGroupView.ShowSwatches(colorList, colors.Where(c => ids.Contains(c.ColorID)));
        }

        private void InitializeComponent()
        {
            gutterList = new ListBox();
            colorList = new ListView();
            SuspendLayout();

            gutterList.Dock = DockStyle.Left;
            gutterList.DisplayMember = "Name";
            gutterList.IntegralHeight = false;
            gutterList.Name = "gutterList";
            gutterList.Width = 300;

            colorList.Dock = DockStyle.Fill;
            colorList.HideSelection = false;
            colorList.MultiSelect = false;
            colorList.Name = "colorList";

            BackColor = Color.White;
            Controls.Add(colorList);
            Controls.Add(gutterList);
            Font = SystemFonts.MessageBoxFont;
            Name = "GutterGroupView";
            Size = new Size(1008, 437);
            ResumeLayout(false);
        }
    }
}
