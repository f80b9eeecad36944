/*
 * Tests AlderixApp's start-up, log view, log file and saved database, and the form-data store of
 * BlachoForm. The tests share one process-wide instance from Run and one data file in
 * AlderixApp.DataDirectory, so each test sets the state it needs before acting. They run one at a
 * time, as Ui.cs sets for the assembly.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alderix.Core.Tests
{
    public class AppTests
    {
        /// <summary>
        /// The saved database that Close writes and a new AlderixApp reads; tests delete it or read
        /// it back directly.
        /// </summary>
        private static readonly string dataFile = Path.Combine(AlderixApp.DataDirectory, AlderixApp.DataFile);

        [Fact]
        public void RunMakesOneInstanceAndTheDataDirectory()
        {
            AlderixApp app = AlderixApp.Run();

            // A second Run hands back the same object, so state set by one test is still there in
            // the next.
            Assert.Same(app, AlderixApp.Run());
            Assert.True(Directory.Exists(AlderixApp.DataDirectory));

            // A first start, with no data file, opens the dialog on an empty database.
            File.Delete(dataFile);
            // A direct constructor call gives a fresh instance that reads the data file; with the
            // file gone its Database is empty.
            AlderixApp first = new AlderixApp();
            Assert.True(first.Database.IsEmpty());
            // Loading the empty database into the form must not throw; nothing else is checked
            // here.
            first.ApplicationForm.LoadDatabase(first.Database);
        }

        [Fact]
        public void F11AndErrorsShowTheLogAndCloseAppendsItToTheLogFile()
        {
            AlderixApp app = AlderixApp.Run();
            // Every AlderixApp made by the tests keeps a log view of its own.
            void CloseLogs() => Application.OpenForms.OfType<LogView>().ToList().ForEach(v => v.Close());
            bool LogShown() => Application.OpenForms.OfType<LogView>().Any(v => v.Visible);

            // Closes log views left by earlier tests, so LogShown reflects only what the next step
            // opens.
            CloseLogs();
            // Calls the protected OnKeyDown as if the user pressed F11 on the form.
            Ui.Raise(app.ApplicationForm, "OnKeyDown", new KeyEventArgs(Keys.F11));
            Assert.True(LogShown());

            CloseLogs();
            Assert.False(LogShown());
            // An error message with an exception must show the log view by itself.
            EventLog.Message("Błąd testowy", MessageType.Error, new IOException("brak pliku"));
            Assert.True(LogShown());

            AlderixApp.Close();
            string text = File.ReadAllText(Path.Combine(AlderixApp.DataDirectory, "alderix.log"));
            Assert.Contains("Alderix Application v.", text);
            // The logged line holds the message and the exception's message, separated by a tab.
            Assert.Contains("Błąd testowy\tbrak pliku", text);
        }

        [Fact]
        public void CloseSavesTheDatabaseAndTheNextStartLoadsIt()
        {
            AlderixApp app = AlderixApp.Run();
            app.Database = Ui.Catalogue();
            AlderixApp.Close();

            Database loaded = new AlderixApp().Database;
            // The sample catalogue holds groups 1, 3 and 4 in that order and five colours.
            Assert.Equal(new[] { 1, 3, 4 }, loaded.Groups.Select(g => g.ProductGroupID));
            Assert.Equal(5, loaded.Colors.Count);

            // An empty database never overwrites the saved one.
            app.Database = new Database();
            // Closing with an empty database must leave the file saved by the first Close in
            // place.
            AlderixApp.Close();
            Assert.False(SerializationService.DeserializeDbFromFile(dataFile).IsEmpty());
        }

        [Fact]
        public void FormDataIsStoredReadTypedAndDeleted()
        {
            BlachoForm form = new BlachoForm();
            form.SetFormData("slope", 5);
            form.SetFormData("selection", 2);

            Assert.Equal(5, form.GetFormData("slope"));
            Assert.Equal(2, form.GetFormData<int>("selection"));
            // The typed read gives the type's default when the stored value has another type: the
            // int 5 read as double gives 0.0, not 5.0.
            Assert.Equal(0.0, form.GetFormData<double>("slope"));
            // An unknown key gives null rather than throwing.
            Assert.Null(form.GetFormData("missing"));

            // Clears every key, not only the one read last.
            form.DeleteFormData();
            Assert.Null(form.GetFormData("selection"));
        }
    }
}
