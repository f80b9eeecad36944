/*
 * One product tab of BlachoForm: the filter panel, the group's products (roofs, then walls), the
 * chosen product's coatings and the chosen coating's colour swatches. A product is listed when its
 * type fits ProjectSelectionType, its angle is not above the slope in force and one of its
 * coatings passes the filter; a coating passes when it matches every chosen criterion. After each
 * refresh the first entry of each list is chosen.
 */
using AlderixCore.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alderix.Core
{
    public class GenericProductGroupView : UserControl, IItemsView
    {
        private FilterPanel filterPanel;
        private ListBox productList;
        private ListBox coatingList;
        private ListView colorList;

        /// <summary>
        /// Holds one group's roofs followed by its walls. materials and colors hold the whole
        /// catalogue and are searched by id.
        /// </summary>
        private List<BTProduct> products = new List<BTProduct>();
        private List<BTMaterial> materials = new List<BTMaterial>();
        private List<BTColor> colors = new List<BTColor>();
        private Filter filter = new Filter();
        private double projectSelectionSlope;
        private int projectSelectionType;

        public GenericProductGroupView()
        {
            InitializeComponent();
            filterPanel.FilterChanged += FilterChanged;
            productList.SelectedIndexChanged += (s, e) => ShowCoatings();
            coatingList.SelectedIndexChanged += (s, e) => ShowColors();
        }

        public ImageList ColorCache
        {
            get { return colorList.LargeImageList; }
            set { colorList.LargeImageList = value; }
        }

        /// <summary>
        /// The project's slope in degrees, used while the slope row has no choice; 0 = no limit.
        /// </summary>
        public double ProjectSelectionSlope
        {
            get { return projectSelectionSlope; }
            set
            {
                projectSelectionSlope = value;
                // Setting either project property rebuilds all three lists at once, which resets
                // every choice to the first entry.
                ShowProducts();
            }
        }

        /// <summary>
        /// 1 lists roofs only, 2 walls only, anything else both.
        /// </summary>
        public int ProjectSelectionType
        {
            get { return projectSelectionType; }
            set
            {
                projectSelectionType = value;
                ShowProducts();
            }
        }

        public SelectedItem SelectedItem
        {
            get
            {
                // A new object is built on each read from the current choices. Any part can be
                // null, for example when the lists are empty.
                return new SelectedItem
                {
                    Product = productList.SelectedItem as BTProduct,
                    Material = coatingList.SelectedItem as BTMaterial,
                    Color = ChosenSwatch(colorList)
                };
            }
        }

        public void LoadData(Database db, int groupId)
        {
            // An unknown groupId or null Groups leaves products empty, so the tab lists nothing
            // and the slope row gets no values.
            BTProductGroup group = db.Groups?.FirstOrDefault(g => g.ProductGroupID == groupId);
            products = new List<BTProduct>();
            if (group?.Roofs != null)
                products.AddRange(group.Roofs);
            if (group?.Walls != null)
                products.AddRange(group.Walls);
            materials = db.Materials ?? new List<BTMaterial>();
            colors = db.Colors ?? new List<BTColor>();

            // Filter values come only from coatings that some product of this group uses.
            // Duplicates are not removed here before they reach ResetFilters.
            List<BTMaterial> used = materials.Where(m => products.Any(p => p.Materials != null && p.Materials.ContainsKey(m.MaterialID))).ToList();
            filterPanel.ResetFilters(new FilterSet
            {
                Slope = products.Select(p => p.Angle).ToList(),
                Warranty = used.Select(m => m.Warranty).Where(s => s != null).ToList(),
                EnvironmentalClass = used.Select(m => m.EnvironmentalClass).Where(s => s != null).ToList(),
                Combustibility = used.Select(m => m.Combustibility).Where(s => s != null).ToList(),
                FireResistance = used.Select(m => m.FireResistance).Where(s => s != null).ToList()
            });
            ShowProducts();
        }

        private void FilterChanged(object sender, FilterChangedEventArgs e)
        {
            filter = e.Filter;
            ShowProducts();
            // One filter never empties the tab: the row that did it gives up its choice.
            if (productList.Items.Count == 0)
            {
                filterPanel.ClearFilter(e.FilterPropertyID);
            }
        }

        private bool Passes(BTMaterial m)
        {
            // Example: a filter Glossiness of 1 passes only coatings whose Glossiness casts to 1
            // (SemiMatt). The text criteria use ordinal string equality, so case or spacing
            // differences fail.
            return (filter.Glossiness < 0 || (int)m.Glossiness == filter.Glossiness)
                && (filter.Warranty == null || filter.Warranty == m.Warranty)
                && (filter.EnvironmentalClass == null || filter.EnvironmentalClass == m.EnvironmentalClass)
                && (filter.Combustibility == null || filter.Combustibility == m.Combustibility)
                && (filter.FireResistance == null || filter.FireResistance == m.FireResistance);
        }

        private List<BTMaterial> Coatings(BTProduct product)
        {
            if (product.Materials == null)
                return new List<BTMaterial>();
            // Keys with no catalogue coating of that id are dropped, as are coatings that fail the
            // filter. Order follows the dictionary's enumeration.
            return product.Materials.Keys.Select(k => materials.FirstOrDefault(m => m.MaterialID == k)).Where(m => m != null && Passes(m)).ToList();
        }

        private bool IsListed(BTProduct product)
        {
            // A slope chosen in the filter replaces the project slope even when it is larger.
            // Example: with a project slope of 30, a filter of 45 lists a 40° product, while a
            // filter of 0 falls back to 30 and hides it.
            double slope = filter.Slope > 0 ? filter.Slope : projectSelectionSlope;
            // Type 1 drops walls and type 2 drops roofs. The last test calls Coatings, so a
            // product with no passing coating is hidden even when its type and angle fit.
            return (projectSelectionType != 1 || !product.IsWall)
                && (projectSelectionType != 2 || product.IsWall)
                && (slope <= 0 || product.Angle <= slope)
                && Coatings(product).Count > 0;
        }

        private void ShowProducts()
        {
            productList.Items.Clear();
            // Setting SelectedIndex to 0 raises SelectedIndexChanged and so calls ShowCoatings.
            // The explicit call after it also clears stale coatings and swatches when nothing is
            // listed.
            productList.Items.AddRange(products.Where(IsListed).ToArray());
            if (productList.Items.Count > 0)
                productList.SelectedIndex = 0;
            ShowCoatings();
        }

        private void ShowCoatings()
        {
            coatingList.Items.Clear();
            if (productList.SelectedItem is BTProduct product)
                coatingList.Items.AddRange(Coatings(product).ToArray());
            if (coatingList.Items.Count > 0)
                coatingList.SelectedIndex = 0;
            ShowColors();
        }

        private void ShowColors()
        {
            List<int> ids = new List<int>();
            if (productList.SelectedItem is BTProduct product && coatingList.SelectedItem is BTMaterial material)
                ids = product.Materials[material.MaterialID].Select(c => c.ColorID).ToList();
            ShowSwatches(colorList, colors.Where(c => ids.Contains(c.ColorID)));
        }

        /// <summary>
        /// Fills a swatch list, each item's ImageKey its colour's name in the ColorCache, and
        /// chooses the first.
        /// </summary>
        internal static void ShowSwatches(ListView colorList, IEnumerable<BTColor> colors)
        {
            colorList.Items.Clear();
            foreach (BTColor color in colors)
            {
                // The colour's name is both the label and the image key. A swatch shows an image
                // only if ColorCache holds one under exactly that name, and colours with the same
                // name share one image.
                colorList.Items.Add(new ListViewItem(color.ColorName, color.ColorName) { Tag = color });
            }
            if (colorList.Items.Count > 0)
                colorList.Items[0].Selected = true;
        }

        internal static BTColor ChosenSwatch(ListView colorList)
        {
            // Returns null when nothing is chosen or the Tag is not a BTColor.
            return colorList.SelectedItems.Count > 0 ? colorList.SelectedItems[0].Tag as BTColor : null;
        }

        private void InitializeComponent()
        {
            filterPanel = new FilterPanel();
            productList = new ListBox();
            coatingList = new ListBox();
            colorList = new ListView();
            SuspendLayout();

            filterPanel.Dock = DockStyle.Left;
            filterPanel.Name = "filterPanel";

            productList.Dock = DockStyle.Left;
            productList.DisplayMember = "ProductName";
            productList.IntegralHeight = false;
            productList.Name = "productList";
            productList.Width = 250;

            coatingList.Dock = DockStyle.Fill;
            coatingList.DisplayMember = "MaterialName";
            coatingList.IntegralHeight = false;
            coatingList.Name = "coatingList";

            colorList.Dock = DockStyle.Bottom;
            colorList.Height = 180;
            colorList.HideSelection = false;
            colorList.MultiSelect = false;
            colorList.Name = "colorList";

            BackColor = Color.White;
            Controls.Add(coatingList);
            Controls.Add(productList);
            Controls.Add(colorList);
            Controls.Add(filterPanel);
            Font = SystemFonts.MessageBoxFont;
            Name = "GenericProductGroupView";
            Size = new Size(1008, 437);
            ResumeLayout(false);
        }
    }
}
