/*
 * Builds loggers that each carry a caller name and send every line through one shared Write. Write
 * stamps the local time, level, caller and method, and appends the line to a single file under a
 * lock.
 */
using System;
using System.IO;
using PelsaZa.Mobile.Services;

namespace PelsaZa.Mobile.Logging
{
    /// <summary>
    /// Hands out loggers that append to the log file of the LogPath setting (pelsaza.log beside the
    /// settings file when unset).
    /// </summary>
    public class LoggingManager : ILoggingManager
    {
        private readonly object _lock = new object();
        private readonly string _path;

        public LoggingManager(SettingsService settingsService)
        {
            // A relative LogPath is resolved against the settings folder, while an absolute one
            // replaces the folder in Path.Combine and is used as is.
            string path = settingsService.GetSetting<string>("LogPath");
            if (string.IsNullOrEmpty(path))
            {
                path = "pelsaza.log";
            }
            _path = Path.GetFullPath(Path.Combine(settingsService.Folder, path));
        }

        public ILogger GetLogger(string name)
        {
            return new Logger(this, name);
        }

        internal void Write(string level, string name, string where, string text)
        {
            // For example, an Error from the ImageService logger in TakePicture writes the time,
            // then "ERROR ImageService.TakePicture: " and the text.
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {name}.{where}: {text}{Environment.NewLine}";
            // All loggers from this manager share this one lock, so lines from different threads
            // are appended whole and one after another.
            lock (_lock)
            {
                try
                {
                    File.AppendAllText(_path, line);
                }
                catch (Exception)
                {
                    // A log line that cannot be written is dropped; logging never stops the app.
                }
            }
        }

        private class Logger : ILogger
        {
            private readonly LoggingManager _manager;
            private readonly string _name;

            public Logger(LoggingManager manager, string name)
            {
                _manager = manager;
                _name = name;
            }

            public void Error(Exception ex, string where)
            {
                // A null exception logs an empty text, since ex?.ToString() gives null and
                // interpolation writes null as nothing.
                _manager.Write("ERROR", _name, where, ex?.ToString());
            }

            public void Error(string text, string where)
            {
                _manager.Write("ERROR", _name, where, text);
            }

            public void Info(string text, string where)
            {
                _manager.Write("INFO", _name, where, text);
            }

            public void Debug(string text, string where)
            {
                _manager.Write("DEBUG", _name, where, text);
            }
        }
    }
}
