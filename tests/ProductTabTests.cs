/*
 * Tests the product tabs of BlachoForm and GenericProductGroupView on the sample catalogue.
 * ShowForm drives the whole dialog; View builds a standalone view for one group, and Choose picks
 * a value in one filter row of it by the row's position. Products joins the listed names into one
 * string, so each check compares one line.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alderix.Core.Tests
{
    public class ProductTabTests
    {
        private static BlachoForm ShowForm()
        {
            BlachoForm form = new BlachoForm();
            form.LoadDatabase(Ui.Catalogue());
            form.ShowGutters = true;
            form.Show();
            return form;
        }

        private static GenericProductGroupView View(int groupId)
        {
            // A standalone view off any form, given its own empty ImageList for swatches.
            GenericProductGroupView view = new GenericProductGroupView { ColorCache = new ImageList() };
            view.LoadData(Ui.Catalogue(), groupId);
            return view;
        }

        /// <summary>
        /// The tab on top; the views not yet switched away from stay visible beneath it.
        /// </summary>
        public static Control Current(Form form)
        {
            // First visible view in Controls order.
            return form.Controls.OfType<GenericProductGroupView>().First(v => v.Visible);
        }

        private static void Choose(Control view, int row, object value)
        {
            // The filter rows sit in column 0 of the table, one per row: row 0 holds glossiness
            // values and row 1 slopes, read as doubles.
            Control item = Ui.Find<TableLayoutPanel>(view, "tableLayoutPanel").GetControlFromPosition(0, row);
            ComboBox box = Ui.Find<ComboBox>(item, "comboBox");
            // IndexOf compares with Equals, so the value must have the item's type (14.0, not 14);
            // a value not in the list gives -1 and clears the row.
            box.SelectedIndex = box.Items.IndexOf(value);
        }

        private static string Products(Control view)
        {
            return string.Join(", ", Ui.Items(view, "productList"));
        }

        [Fact]
        public void TheDialogShowsEachGroupInItsTabWithSwatches()
        {
            BlachoForm form = ShowForm();

            Assert.Equal("Modena, Retro, Modena Elewacja", Products(Current(form)));
            ListView colors = Ui.Find<ListView>(Current(form), "colorList");
            // Image keys are the colour names; the cache holds swatches for all five catalogue
            // colours, not only the three listed.
            Assert.Equal(new[] { "RAL 3009", "RAL 8017", "RAL 7016" }, colors.Items.Cast<ListViewItem>().Select(i => i.ImageKey));
            Assert.Equal(5, colors.LargeImageList.Images.Count);
            Ui.Click(form, "shingleBtn");
            Assert.Equal("Panel Click, Panel Fasadowy", Products(Current(form)));
            Ui.Click(form, "trapezBtn");
            Assert.Equal("T-18, T-14 Elewacja", Products(Current(form)));
            Ui.Click(form, "gutterBtn");
            Assert.True(form.Controls.OfType<GutterGroupView>().Single().Visible);
            // Opening the gutter tab hides every product view.
            Assert.DoesNotContain(form.Controls.OfType<GenericProductGroupView>(), v => v.Visible);
            form.Close();
        }

        [Theory]
        [InlineData(0, BTFormResult.InsertRoof, "Modena")]
        [InlineData(2, BTFormResult.InsertWall, "Modena Elewacja")]
        public void WstawInsertsTheChosenProductCoatingAndColour(int product, BTFormResult result, string name)
        {
            BlachoForm form = ShowForm();
            Ui.Find<ListBox>(Current(form), "productList").SelectedIndex = product;
            ListView colors = Ui.Find<ListView>(Current(form), "colorList");
            colors.Items[0].Selected = false;
            colors.Items[1].Selected = true;

            Ui.Click(form, "insertBtn");

            Assert.Equal(result, form.FormResult);
            SelectedItem item = (SelectedItem)form.GetFormData("item");
            Assert.Equal(name, item.Product.ProductName);
            Assert.Equal("Poliester", item.Material.MaterialName);
            Assert.Equal("RAL 8017", item.Color.ColorName);
        }

        [Fact]
        public void AFilterRowNarrowsTheProductsAndTheirCoatings()
        {
            GenericProductGroupView view = View(1);

            // Only Retro has a semi-matt coating, so the products, coatings and selection all
            // narrow to it.
            Choose(view, 0, "Półmat");

            Assert.Equal("Retro", Products(view));
            Assert.Equal(new[] { "Pural" }, Ui.Items(view, "coatingList"));
            Assert.Equal(Glossiness.SemiMatt, view.SelectedItem.Material.Glossiness);
        }

        [Theory]
        [InlineData(2, "10 lat", "Modena, Modena Elewacja")]
        [InlineData(3, "RC5", "Retro")]
        [InlineData(4, "A2-s1,d0", "Retro")]
        [InlineData(5, "Broof(t4)", "Retro")]
        public void EachCriterionKeepsProductsWithAMatchingCoating(int row, string value, string products)
        {
            GenericProductGroupView view = View(1);
            Choose(view, row, value);
            Assert.Equal(products, Products(view));
        }

        [Fact]
        public void TheSlopeRowOverridesTheProjectSlope()
        {
            GenericProductGroupView view = View(1);
            // Project slope 10 leaves out Retro; the slope row's 14 brings it back and 9 drops it
            // again.
            view.ProjectSelectionSlope = 10;
            Assert.Equal("Modena, Modena Elewacja", Products(view));

            Choose(view, 1, 14.0);
            Assert.Equal("Modena, Retro, Modena Elewacja", Products(view));
            Choose(view, 1, 9.0);
            Assert.Equal("Modena, Modena Elewacja", Products(view));
        }

        [Fact]
        public void TheSelectionTypeListsRoofsOrWalls()
        {
            GenericProductGroupView view = View(1);
            view.ProjectSelectionType = 1;
            Assert.Equal("Modena, Retro", Products(view));
            view.ProjectSelectionType = 2;
            Assert.Equal("Modena Elewacja", Products(view));
        }

        [Fact]
        public void AChoiceThatEmptiesTheTabIsCleared()
        {
            GenericProductGroupView view = View(1);
            // Type 2 lists walls only, and the semi-matt choice matches none of them, so it would
            // empty the tab.
            view.ProjectSelectionType = 2;

            Choose(view, 0, "Półmat");

            Assert.Equal("Modena Elewacja", Products(view));
            Control item = Ui.Find<TableLayoutPanel>(view, "tableLayoutPanel").GetControlFromPosition(0, 0);
            // The row was cleared instead, leaving the wall list as it was.
            Assert.Equal(-1, ((UIFilterItem)item).SelectedItemIndex);
        }

        [Fact]
        public void AMissingGroupGivesAnEmptyTab()
        {
            // Group 2 is not in the catalogue, whose groups are 1, 3 and 4.
            GenericProductGroupView view = View(2);
            Assert.Empty(Products(view));
            // An empty database leaves nothing to select, not an exception.
            view.LoadData(new Database(), 1);
            Assert.Null(view.SelectedItem.Product);
        }
    }
}
