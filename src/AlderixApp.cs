/*
 * Holds the single application instance, which Run creates once and returns on every later call.
 * Its constructor hooks the event log, records the assembly version, makes sure the shared data
 * directory exists, builds the main dialog and loads the database from the data file, or starts a
 * new empty one. The static SerializeDatabase and Close both go through Instance, so Run must be
 * called before either. Close saves the database and flushes the event log to files in the same
 * directory.
 */
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using System.IO.Compression;

namespace Alderix.Core
{
    public class AlderixApp
    {
        public static string AppVersion = "1.0.0";
        public static readonly string DataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Alderix");
        public static readonly string FilesDirectory = Path.Combine(DataDirectory, "Data");
        public static readonly string DataFile = "alderix.data";
        private static readonly string eventlogfile = "alderix.log";
        /// <summary>
        /// Created before the constructor body runs, so it already exists when the first event-log
        /// message reaches HandleMessageEvent.
        /// </summary>
        private readonly LogView lv = new LogView() { Text = "Alderix" };

        public AlderixApp()
        {
            // Subscribes before the startup message below, so that message and every later one
            // pass through HandleMessageEvent.
            EventLog.MessageEvent += HandleMessageEvent;
            AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            EventLog.Message(String.Format("Alderix Application v.{0}", AssemblyVersion.ToString()), MessageType.Info, null);            

            // Creates the directory before anything reads or writes the data or log files in it.
            Directory.CreateDirectory(DataDirectory);            
            ApplicationForm = new BlachoForm();
            LoadDatabase();
        }

        public Version AssemblyVersion { get; set; }

        public static AlderixApp Instance { get; private set; }
        
        public Database Database { get; set; }

        public BlachoForm ApplicationForm { get; }
        
        public static AlderixApp Run()
        {
            if (Instance == null)
            {
                Instance = new AlderixApp();
            }
            return Instance;
        }

        public static void SerializeDatabase()
        {
            // Skips an empty database, so an empty one never overwrites the file saved last time.
            if (!Instance.Database.IsEmpty())
            {
                SerializationService.SerializeDatabase(Instance.Database, Path.Combine(DataDirectory, DataFile));
            }
        }

        public static void Close()
        {            
            SerializeDatabase();
            EventLog.Flush(Path.Combine(DataDirectory, eventlogfile));            
        }

        private void HandleMessageEvent(object sender, MessageEventArgs e)
        {
            // Only errors open the log window; other messages are just recorded.
            if (e.MessageType == MessageType.Error)
            {
                lv.Show();
            }
        }

        public void ShowEventLog()
        {
            lv.Show();
        }

        private void LoadDatabase()
        {
            string localbase = Path.Combine(DataDirectory, DataFile);
            if (File.Exists(localbase))
            {
                Database = SerializationService.DeserializeDbFromFile(localbase);
            }
            else
            {
                Database = new Database();
            }
        }
    }
}
