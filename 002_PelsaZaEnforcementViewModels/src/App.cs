using PelsaZa.Enforcement.Views;
using Xamarin.Forms;

namespace PelsaZa.Enforcement
{
    /// <summary>
    /// The program's start: the application resources and the main page, a navigation page on
    /// the menu of the top-level screens.
    /// </summary>
    public class App : Application
    {
        /// <param name="settingsPath">The settings file (optional); passed on to the settings service.</param>
        public App(string settingsPath = null)
        {
            SettingsPath = settingsPath;
            Resources.Add("errorColor", Color.Red);

            // Container: build AppContainer.Container (Autofac) here, before any page is made.

            MainPage = new NavigationPage(new MainMenu());
        }

        /// <summary>The settings file the program was started with, null for the defaults.</summary>
        public string SettingsPath { get; }
    }
}
