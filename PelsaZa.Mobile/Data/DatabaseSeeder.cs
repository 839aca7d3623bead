using System;
using System.Collections;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Services;
using SQLite;

namespace PelsaZa.Data.Mobile.Repository
{
    /// <summary>
    /// Loads the seed file (seed.json: an object with one array of rows per table name) into an
    /// empty device database.
    /// </summary>
    public static class DatabaseSeeder
    {
        public static string DefaultSeedPath => Path.Combine(AppContext.BaseDirectory, "seed.json");

        /// <summary>
        /// Opens (creating) the database the settings name and, when it holds no states yet, fills
        /// it from the seed file (seed.json beside the program when none is given). True when seeded.
        /// </summary>
        public static bool SeedIfEmpty(SettingsService settingsService, string seedPath = null)
        {
            return SeedIfEmpty(DeviceDatabase.GetPath(settingsService), seedPath ?? DefaultSeedPath);
        }

        public static bool SeedIfEmpty(string databasePath, string seedPath)
        {
            using (SQLiteConnection db = DeviceDatabase.Open(databasePath))
            {
                if (db.Table<States_Ref>().Count() > 0)
                {
                    return false;
                }
                JObject seed = JObject.Parse(File.ReadAllText(seedPath));
                db.RunInTransaction(() =>
                {
                    foreach (Type type in DeviceDatabase.RowTypes)
                    {
                        JToken rows = seed[db.GetMapping(type).TableName];
                        if (rows != null)
                        {
                            db.InsertAll((IEnumerable)rows.ToObject(typeof(System.Collections.Generic.List<>).MakeGenericType(type)), type);
                        }
                    }
                });
                return true;
            }
        }
    }
}
