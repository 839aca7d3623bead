using System;
using PelsaZa.Enforcement;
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
            Phone.Init();
            Phone.Start(() => new App(settingsPath));
            Phone.Run(Console.In, Console.Out, Console.IsInputRedirected);
        }
    }
}
