/*
 * Helpers of the tests: the sample catalogue as a Database, and ways to reach and drive controls
 * as a user would.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alderix.Core;
using AlderixDBInterface.AlderixModel;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alderix.Core.Tests
{
    internal static class Ui
    {
        /// <summary>
        /// catalogue.json must sit beside the test assembly.
        /// </summary>
        public static readonly string CatalogueFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.json");

        public static Database Catalogue()
        {
            JObject data = JObject.Parse(File.ReadAllText(CatalogueFile));
            Database db = new Database
            {
                Groups = data["Groups"].ToObject<List<ProductGroup>>().Select(g => new BTProductGroup(g)).ToList(),
                Materials = data["Materials"].ToObject<List<Powloka>>().Select(m => new BTMaterial(m)).ToList(),
                Colors = data["Colors"].ToObject<List<AlderixDBInterface.AlderixModel.Color>>().Select(c => new BTColor(c)).ToList(),
                Gutters = data["Gutters"].ToObject<List<Gutter>>().Select(g => new BTGutter(g)).ToList(),
                DBVersion = (int)data["DBVersion"],
                PriceListVersion = (int)data["PriceListVersion"]
            };
            // Prices are merged after the groups exist, since UpdatePriceLists matches products by
            // ID and skips IDs it cannot find.
            db.UpdatePriceLists(data["Prices"].ToObject<List<ProductPrices>>());
            return db;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// Runs act on the first visible form of type T once a modal loop has shown it.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI message loop, so it also fires inside a modal
            // dialog's loop; checking every 100 ms and stopping at the first hit runs act once.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            // Calls a protected On… method through reflection, so tests can raise events as user
            // input would; the inherited protected method is found on the derived type.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static List<string> Items(Control parent, string name)
        {
            ListBox list = Find<ListBox>(parent, name);
            // GetItemText gives the text the list shows, not the object's type name.
            return list.Items.Cast<object>().Select(list.GetItemText).ToList();
        }
    }
}
