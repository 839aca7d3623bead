using System;
using System.IO;
using PelsaZa.Data.Mobile.Repository;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services;

namespace PelsaZa.Mobile.Data.Tests
{
    /// <summary>
    /// A temporary folder with a settings file naming a new SQLite file; the data access under test
    /// is built on it as the container would build it.
    /// </summary>
    public sealed class TempDatabase : IDisposable
    {
        private static readonly object SettingsLock = new object();

        public TempDatabase(string databasePath = "test.db3")
        {
            Folder = Path.Combine(Path.GetTempPath(), "pelsaza-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "settings.json"),
                "{ \"DatabasePath\": \"" + databasePath + "\", \"LogPath\": \"test.log\", \"PersonnelId\": 2 }");
            Settings = NewSettings();
            Logging = new LoggingManager(Settings);
            Database = new DeviceDatabase(Settings);
        }

        /// <summary>
        /// A new settings service on this folder's settings file (SettingsPath is shared by all tests).
        /// </summary>
        public SettingsService NewSettings()
        {
            lock (SettingsLock)
            {
                SettingsService.SettingsPath = Path.Combine(Folder, "settings.json");
                return new SettingsService();
            }
        }

        public string Folder { get; }
        public SettingsService Settings { get; }
        public LoggingManager Logging { get; }
        public DeviceDatabase Database { get; }

        public string Log => File.Exists(Path.Combine(Folder, "test.log")) ? File.ReadAllText(Path.Combine(Folder, "test.log")) : "";

        /// <summary>
        /// Stores rows straight into the database (opening it first, so the tables exist).
        /// </summary>
        public void Insert(params object[] rows)
        {
            foreach (object row in rows)
            {
                Database.Connection.InsertAsync(row).Wait();
            }
        }

        public int Count<T>() where T : new() => Database.Connection.Table<T>().CountAsync().Result;

        public void Dispose()
        {
            Database.Close();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The seed file shipped in PelsaZa.Mobile.
        /// </summary>
        public static string SeedPath
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "PelsaZa.Mobile", "Data", "seed.json")))
                {
                    dir = dir.Parent;
                }
                return Path.Combine(dir.FullName, "PelsaZa.Mobile", "Data", "seed.json");
            }
        }
    }
}
