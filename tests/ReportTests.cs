/*
 * Tests ReportForm. Settings chosen in the dialog opened by sheetBtn come back as form data of
 * BlachoForm with CreateSheet, and a dialog with an empty path stays open with a message.
 */
using System.Windows.Forms;
using Xunit;

namespace Alderix.Core.Tests
{
    public class ReportTests
    {
        [Fact]
        public void TheSheetSettingsComeBackWithCreateSheet()
        {
            BlachoForm form = new BlachoForm();
            form.LoadDatabase(Ui.Catalogue());
            form.Show();
            // sheetBtn opens the report modally, so the answers are queued before the click.
            Ui.WhenShown<ReportForm>(report =>
            {
                Ui.Find<TextBox>(report, "pathTextBox").Text = "/tmp/zestawienie.xlsx";
                Ui.Find<ComboBox>(report, "formatComboBox").SelectedIndex = 1;
                Ui.Find<ComboBox>(report, "roofTypeComboBox").SelectedIndex = 1;
                Ui.Click(report, "okBtn");
            });

            Ui.Click(form, "sheetBtn");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(BTFormResult.CreateSheet, form.FormResult);
            Assert.Equal("/tmp/zestawienie.xlsx", form.GetFormData("path"));
            Assert.Equal(ReportFormat.Xlsx, form.GetFormData("format"));
            // Entry 1 of roofTypeComboBox comes back as 3, so rooftype is not the list index.
            Assert.Equal(3, form.GetFormData("rooftype"));
        }

        [Fact]
        public void AnEmptyPathIsRefused()
        {
            ReportForm report = new ReportForm();
            report.Show();

            Ui.Click(report, "okBtn");

            // With no path the dialog sets no result and stays open.
            Assert.Equal(DialogResult.None, report.DialogResult);
            Assert.NotEmpty(Ui.Find<Label>(report, "messageLabel").Text);
            report.Close();
        }
    }
}
