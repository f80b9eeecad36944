/*
 * Checks the gutter tab of BlachoForm: its list holds the catalogue's gutters, the colour list
 * follows the chosen gutter, and Wstaw ends the dialog with InsertGutter. The chosen gutter and
 * colour come back together as a tuple under the key "gutter".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alderix.Core.Tests
{
    public class GutterTests
    {
        [Fact]
        public void WstawInsertsTheChosenGutterInOneOfItsColours()
        {
            BlachoForm form = new BlachoForm();
            form.LoadDatabase(Ui.Catalogue());
            form.ShowGutters = true;
            form.Show();
            Ui.Click(form, "gutterBtn");
            GutterGroupView view = form.Controls.OfType<GutterGroupView>().Single();

            Assert.Equal(new[] { "Rynna 125/90", "Rynna 150/100" }, Ui.Items(view, "gutterList"));
            // Choosing the second gutter replaces the colour list with that gutter's colours.
            Ui.Find<ListBox>(view, "gutterList").SelectedIndex = 1;
            ListView colors = Ui.Find<ListView>(view, "colorList");
            Assert.Equal(new[] { "RAL 8017", "RAL 7016" }, colors.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Leaves only the second colour selected, so the result can only be RAL 7016.
            colors.Items[0].Selected = false;
            colors.Items[1].Selected = true;
            Ui.Click(form, "insertBtn");

            Assert.Equal(BTFormResult.InsertGutter, form.FormResult);
            Tuple<BTGutter, BTColor> gutter = (Tuple<BTGutter, BTColor>)form.GetFormData("gutter");
            Assert.Equal("Rynna 150/100", gutter.Item1.Name);
            Assert.Equal("RAL 7016", gutter.Item2.ColorName);
        }
    }
}
