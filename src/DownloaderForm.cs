/*
 * Updates the Database from the catalogue web service, whose address is the appSettings key
 * CatalogueUrl. On load it compares the local versions with the service's; Pobierz fetches what is
 * newer, the catalogue and then the price lists, and only then changes the Database and closes
 * with OK. A failure is logged as an error and leaves the Database as it was.
 */
using AlderixDBInterface.AlderixModel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Alderix.Core
{
    public class DownloaderForm : Form
    {
        private Label localLabel;
        private Label serviceLabel;
        private Label statusLabel;
        private Button downloadBtn;
        private Button closeBtn;

        /// <summary>
        /// These are set only by a successful version check on load. downloadBtn stays disabled
        /// until then, so downloadBtn_Click always compares against values the service actually
        /// reported.
        /// </summary>
        private int serviceDBVersion;
        private int servicePriceListVersion;

        public DownloaderForm()
        {
            InitializeComponent();
        }

        public Database Database { get; set; }

        /// <summary>
        /// The request text is appended to the CatalogueUrl setting with no separator added.
        /// Network or JSON errors propagate to the caller's catch.
        /// </summary>
        private static JToken Get(string request)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return JToken.Parse(client.DownloadString(ConfigurationManager.AppSettings["CatalogueUrl"] + request));
            }
        }

        /// <summary>
        /// After a failure only Zamknij is left enabled, and it closes with Cancel, so a failed
        /// check or download never ends with OK.
        /// </summary>
        private void Failed(string text, Exception exception)
        {
            EventLog.Message(text, MessageType.Error, exception);
            statusLabel.Text = text;
            downloadBtn.Enabled = false;
        }

        private void DownloaderForm_Load(object sender, EventArgs e)
        {
            localLabel.Text = String.Format("Wersja lokalna: baza {0}, cennik {1}", Database.DBVersion, Database.PriceListVersion);
            try
            {
                JToken version = Get("version");
                // The (int) casts throw when a field is missing or not numeric, and the catch
                // reports that as a failed check.
                serviceDBVersion = (int)version["DBVersion"];
                servicePriceListVersion = (int)version["PriceListVersion"];
            }
            catch (Exception ex)
            {
                Failed("Nie udało się sprawdzić wersji na serwerze.", ex);
                return;
            }
            serviceLabel.Text = String.Format("Wersja na serwerze: baza {0}, cennik {1}", serviceDBVersion, servicePriceListVersion);
            // Example: local 5/12 and service 5/13 enable the button, and a later click fetches
            // only prices.
            downloadBtn.Enabled = serviceDBVersion > Database.DBVersion || servicePriceListVersion > Database.PriceListVersion;
            statusLabel.Text = downloadBtn.Enabled ? "Dostępna jest aktualizacja." : "Dane są aktualne.";
        }

        private void downloadBtn_Click(object sender, EventArgs e)
        {
            bool newDatabase = serviceDBVersion > Database.DBVersion;
            bool newPrices = servicePriceListVersion > Database.PriceListVersion;
            // Everything is fetched into fresh and prices first. The shared Database is changed
            // only after every request has succeeded, so a failed price download also discards a
            // freshly fetched catalogue.
            Database fresh = new Database();
            List<ProductPrices> prices = null;
            try
            {
                if (newDatabase)
                {
                    JToken data = Get("database");
                    // If any of the four keys is missing, the indexer yields null and ToObject
                    // throws, which aborts the whole update.
                    fresh.Groups = data["Groups"].ToObject<List<ProductGroup>>().Select(g => new BTProductGroup(g)).ToList();
                    fresh.Materials = data["Materials"].ToObject<List<Powloka>>().Select(m => new BTMaterial(m)).ToList();
                    fresh.Colors = data["Colors"].ToObject<List<AlderixDBInterface.AlderixModel.Color>>().Select(c => new BTColor(c)).ToList();
                    fresh.Gutters = data["Gutters"].ToObject<List<Gutter>>().Select(g => new BTGutter(g)).ToList();
                }
                if (newPrices)
                {
                    prices = Get("prices").ToObject<List<ProductPrices>>();
                }
            }
            catch (Exception ex)
            {
                Failed("Nie udało się pobrać aktualizacji.", ex);
                return;
            }

            if (newDatabase)
            {
                Database.Groups = fresh.Groups;
                Database.Materials = fresh.Materials;
                Database.Colors = fresh.Colors;
                Database.Gutters = fresh.Gutters;
                // The version is raised only after all four lists have been replaced.
                Database.DBVersion = serviceDBVersion;
            }
            if (newPrices)
            {
                Database.UpdatePriceLists(prices);
                Database.PriceListVersion = servicePriceListVersion;
            }
            // Setting DialogResult closes the modal form with OK; only this tells the caller that
            // the Database changed.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            localLabel = new Label();
            serviceLabel = new Label();
            statusLabel = new Label();
            downloadBtn = new Button();
            closeBtn = new Button();
            SuspendLayout();

            localLabel.AutoSize = true;
            localLabel.Location = new Point(12, 15);
            localLabel.Name = "localLabel";

            serviceLabel.AutoSize = true;
            serviceLabel.Location = new Point(12, 40);
            serviceLabel.Name = "serviceLabel";

            statusLabel.AutoSize = true;
            statusLabel.Location = new Point(12, 65);
            statusLabel.Name = "statusLabel";

            downloadBtn.Enabled = false;
            downloadBtn.Location = new Point(216, 100);
            downloadBtn.Name = "downloadBtn";
            downloadBtn.Text = "Pobierz";
            downloadBtn.Click += downloadBtn_Click;

            closeBtn.DialogResult = DialogResult.Cancel;
            closeBtn.Location = new Point(297, 100);
            closeBtn.Name = "closeBtn";
            closeBtn.Text = "Zamknij";

            CancelButton = closeBtn;
            ClientSize = new Size(384, 135);
            Controls.AddRange(new Control[] { localLabel, serviceLabel, statusLabel, downloadBtn, closeBtn });
            Font = SystemFonts.MessageBoxFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DownloaderForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Aktualizacja danych";
            Load += DownloaderForm_Load;
            ResumeLayout(false);
        }
    }
}
