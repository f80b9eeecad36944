/*
 * Tests DownloaderForm against the catalogue server on a loopback port. Each test serves its own
 * temp copy of the sample catalogue, which it may edit first; the server reads the file on every
 * request. The cases are a full download through the link on BlachoForm, a newer price list alone,
 * nothing newer, and a service that stops answering.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Alderix.Core.Tests
{
    public class DownloaderTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh copy and edits
        /// never reach Ui.CatalogueFile.
        /// </summary>
        private readonly string catalogue = Path.GetTempFileName();

        public DownloaderTests()
        {
            File.Copy(Ui.CatalogueFile, catalogue, true);
        }

        private HttpListener Serve()
        {
            // All tests use the same prefix, so each disposes the listener in a using block,
            // freeing the port for the next one.
            return CatalogueServer.Program.Serve(catalogue, "http://127.0.0.1:8766/");
        }

        private static DownloaderForm ShowDownloader(Database db)
        {
            // The form asks the service for versions when shown, so Database must be set before
            // Show.
            DownloaderForm form = new DownloaderForm { Database = db };
            form.Show();
            return form;
        }

        [Fact]
        public void TheUpdateLinkDownloadsSavesAndReloadsTheCatalogue()
        {
            AlderixApp app = AlderixApp.Run();
            // An empty database and no data file mean anything saved afterwards can only come from
            // the download.
            app.Database = new Database();
            string dataFile = Path.Combine(AlderixApp.DataDirectory, AlderixApp.DataFile);
            File.Delete(dataFile);
            BlachoForm form = new BlachoForm();
            form.LoadDatabase(app.Database);
            form.Show();

            using (Serve())
            {
                // The link opens the downloader modally, so the click on Pobierz is queued first
                // and runs from inside that modal loop.
                Ui.WhenShown<DownloaderForm>(downloader => Ui.Click(downloader, "downloadBtn"));
                LinkLabel link = Ui.Find<LinkLabel>(form, "linkLabel");
                Ui.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            }

            Database saved = SerializationService.DeserializeDbFromFile(dataFile);
            // Both versions are 1 in the served catalogue; the price of 35 proves the prices
            // request was merged too.
            Assert.Equal(new[] { 1, 1 }, new[] { saved.DBVersion, saved.PriceListVersion });
            Assert.Equal(3, saved.Groups.Count);
            Assert.Equal(35, saved.Groups[0].Roofs[0].Prices[1].NetPrice);
            // The open form was reloaded with the new catalogue.
            Assert.Contains("Modena", Ui.Items(ProductTabTests.Current(form), "productList"));
            form.Close();
        }

        [Fact]
        public void OnlyNewerPricesUpdateOnlyThePrices()
        {
            JObject data = JObject.Parse(File.ReadAllText(catalogue));
            // Only PriceListVersion rises (2 against 1), so only the price list is newer; the
            // first price of the first product becomes 50.
            data["PriceListVersion"] = 2;
            data["Prices"][0]["ZestawCen"]["1"]["CenaNetto"] = 50;
            File.WriteAllText(catalogue, data.ToString());
            Database db = Ui.Catalogue();
            List<BTProductGroup> groups = db.Groups;

            using (Serve())
            {
                DownloaderForm form = ShowDownloader(db);
                Ui.Click(form, "downloadBtn");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // The same list object shows the groups were kept and only their prices changed in
            // place.
            Assert.Same(groups, db.Groups);
            Assert.Equal(new[] { 1, 2 }, new[] { db.DBVersion, db.PriceListVersion });
            Assert.Equal(50, db.Groups[0].Roofs[0].Prices[1].NetPrice);
        }

        [Fact]
        public void NothingNewerLeavesPobierzDisabled()
        {
            // The served catalogue has the same versions as the loaded one, so there is nothing to
            // download.
            using (Serve())
            {
                DownloaderForm form = ShowDownloader(Ui.Catalogue());
                Assert.False(Ui.Find<Button>(form, "downloadBtn").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void AServiceFailureIsLoggedAndChangesNothing()
        {
            Database db = new Database();
            List<MessageEventArgs> errors = new List<MessageEventArgs>();
            // The handler stays subscribed to the static event after the test, but it only adds to
            // this list.
            EventLog.MessageEvent += (s, e) => errors.Add(e);
            DownloaderForm form;
            using (Serve())
            {
                // Shown while the server runs: the empty database has version 0, so Pobierz is
                // enabled.
                form = ShowDownloader(db);
            }

            // The server is gone by now, so this download fails: the first error.
            Ui.Click(form, "downloadBtn");
            // The version query of a new form also fails: the second error.
            ShowDownloader(db);

            Assert.Equal(2, errors.Count(e => e.MessageType == MessageType.Error && e.Exception != null));
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.True(db.IsEmpty());
            Assert.Equal(0, db.DBVersion);
        }
    }
}
