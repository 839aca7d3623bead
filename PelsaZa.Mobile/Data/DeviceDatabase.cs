using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Services;
using SQLite;

namespace PelsaZa.Data.Mobile.Repository
{
    /// <summary>
    /// The device database: the SQLite file of the DatabasePath setting (relative to the settings
    /// file), opened on first use with a table for every row type of PelsaZa.Data.Model.
    /// </summary>
    public class DeviceDatabase
    {
        public const string DefaultPath = "pelsaza.db3";

        private readonly object _lock = new object();
        private readonly SettingsService _settingsService;
        private SQLiteAsyncConnection _connection;

        public DeviceDatabase(SettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        /// <summary>
        /// The row types: the classes of PelsaZa.Data.Model that carry a [Table] attribute.
        /// </summary>
        public static IEnumerable<Type> RowTypes => typeof(Zones).Assembly.GetTypes()
            .Where(t => t.Namespace == typeof(Zones).Namespace && t.GetCustomAttribute<TableAttribute>() != null)
            .OrderBy(t => t.Name);

        /// <summary>
        /// The database file named by the settings, as a full path.
        /// </summary>
        public static string GetPath(SettingsService settingsService)
        {
            return settingsService.GetPath("DatabasePath", DefaultPath);
        }

        /// <summary>
        /// Opens the file (creating it when missing) and creates the tables that are missing.
        /// </summary>
        public static SQLiteConnection Open(string path)
        {
            SQLiteConnection connection = new SQLiteConnection(path);
            foreach (Type type in RowTypes)
            {
                connection.CreateTable(type);
            }
            return connection;
        }

        public string Path => GetPath(_settingsService);

        public SQLiteAsyncConnection Connection
        {
            get
            {
                lock (_lock)
                {
                    if (_connection == null)
                    {
                        string path = Path;
                        Open(path).Dispose();
                        _connection = new SQLiteAsyncConnection(path);
                    }
                    return _connection;
                }
            }
        }

        /// <summary>
        /// Closes the file (a later use opens it again).
        /// </summary>
        public void Close()
        {
            lock (_lock)
            {
                _connection?.CloseAsync().Wait();
                _connection = null;
            }
        }
    }
}
