using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// The settings, kept in a JSON file (an object of key: value). The start program names the
    /// file through SettingsPath before the container is built; SetSetting writes the file back.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        /// <summary>
        /// The settings file: settings.json beside the program unless the start program names
        /// another.
        /// </summary>
        public static string SettingsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "settings.json");

        private readonly object _lock = new object();
        private readonly string _path;
        private JObject _settings;

        public SettingsService()
        {
            _path = Path.GetFullPath(SettingsPath);
        }

        /// <summary>
        /// The folder of the settings file; relative paths in the settings are taken from it.
        /// </summary>
        public string Folder => Path.GetDirectoryName(_path);

        /// <summary>
        /// A path setting as a full path (relative to the settings file); the default when unset.
        /// </summary>
        public string GetPath(string key, string defaultPath)
        {
            string path = GetSetting<string>(key);
            return Path.GetFullPath(Path.Combine(Folder, string.IsNullOrEmpty(path) ? defaultPath : path));
        }

        public T GetSetting<T>(string key)
        {
            lock (_lock)
            {
                JToken value = Settings[key];
                if (value == null || value.Type == JTokenType.Null
                    || (value.Type == JTokenType.String && (string)value == "" && typeof(T) != typeof(string)))
                {
                    return default(T);
                }
                return value.ToObject<T>();
            }
        }

        public void SetSetting<T>(string key, T value)
        {
            lock (_lock)
            {
                Settings[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                File.WriteAllText(_path, Settings.ToString(Formatting.Indented));
            }
        }

        private JObject Settings
        {
            get
            {
                if (_settings == null)
                {
                    _settings = File.Exists(_path) ? JObject.Parse(File.ReadAllText(_path)) : new JObject();
                }
                return _settings;
            }
        }
    }
}
