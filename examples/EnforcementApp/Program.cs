using System;
using PelsaZa.Data.Mobile.Repository;
using PelsaZa.Enforcement;
using PelsaZa.Mobile.Services;
using Xamarin.Forms.Platform.Console;

namespace EnforcementApp
{
    /// <summary>
    /// The phone's part: starts the stand-in platform, creates the app and runs the text screen
    /// until "quit". Usage: EnforcementApp [settings file]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string settingsPath = args.Length > 0 ? args[0] : null;
            if (settingsPath != null)
            {
                SettingsService.SettingsPath = settingsPath;
            }
            // An empty device database is created and loaded from seed.json beside the program.
            DatabaseSeeder.SeedIfEmpty(new SettingsService());
            Phone.Init();
            Phone.Start(() => new App());
            Phone.Run(Console.In, Console.Out, Console.IsInputRedirected);
        }
    }
}
