using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Autofac;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using PelsaZa.Data.Mobile.Repository;
using PelsaZa.Devices;
using PelsaZa.Enforcement.Views;
using PelsaZa.Mobile.DI;
using PelsaZa.Mobile.Services;
using PelsaZaServer;
using Xamarin.Forms.Platform.Console;
using Xunit;
using StandInPrinter = HoneywellPrinter.Printer;

// The phone, the server and the printer are one instance each for the run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelsaZa.App.Tests
{
    /// <summary>
    /// A temp folder with a settings file (the shipped defaults, with a temp database, the server
    /// stand-in and the printer stand-in on free loopback ports), the seeded device database, the
    /// GPS inside Zone A, and the app started on the phone stand-in.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string PrinterAddress = "00:1D:DF:AA:0B:01";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "pelsaza-app-" + Guid.NewGuid().ToString("N"));
        public readonly WebApplication Server;
        public readonly ServerData ServerData;
        readonly StandInPrinter printer;

        public AppFixture()
        {
            Directory.CreateDirectory(Folder);
            string bin = AppContext.BaseDirectory;
            int port = FreePort();
            Server = ServerApp.Build(new[] { "--port", port.ToString(), "--seed", Path.Combine(bin, "server-seed.json") });
            Server.StartAsync().Wait();
            ServerData = Server.Services.GetRequiredService<ServerData>();

            printer = StandInPrinter.Start(0, Path.Combine(bin, "printer-state.json"), PrinterOutput);
            Environment.SetEnvironmentVariable("HONEYWELL_BT_PORTS", $"{PrinterAddress}={printer.Port}");

            var settings = JObject.Parse(File.ReadAllText(Path.Combine(bin, "settings.json")));
            settings["DatabasePath"] = Path.Combine(Folder, "app.db3");
            settings["LogPath"] = Path.Combine(Folder, "app.log");
            settings["ApiAddress"] = $"http://127.0.0.1:{port}/";
            settings["CurrentPrinter"] = PrinterAddress;
            string settingsPath = Path.Combine(Folder, "settings.json");
            File.WriteAllText(settingsPath, settings.ToString());

            Gps.Latitude = 33.425;
            Gps.Longitude = -111.935;
            SettingsService.SettingsPath = settingsPath;
            DatabaseSeeder.SeedIfEmpty(new SettingsService(), Path.Combine(bin, "device-seed.json"));
            // the phone settles once the app's start is done: the lookups and the first hits poll
            Phone.Start(() => new PelsaZa.Enforcement.App());
        }

        public string PrinterOutput => Path.Combine(Folder, "printed.txt");

        public string Printed => File.Exists(PrinterOutput) ? File.ReadAllText(PrinterOutput) : "";

        /// <summary>The app's own device database connection.</summary>
        public Task<T[]> Rows<T>() where T : new() =>
            AppContainer.Container.Resolve<DeviceDatabase>().Connection.Table<T>().ToArrayAsync();

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            printer.Dispose();
            Server.StopAsync().Wait();
            AppContainer.Container.Resolve<DeviceDatabase>().Close();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>Drives the phone by what the screen shows, never by fixed element numbers.</summary>
    public static class Screen
    {
        public static string Tap(string text) => Phone.Execute("tap " + Phone.NumberOf(text));

        public static string Set(string text, string value) => Phone.Execute($"set {Phone.NumberOf(text)} {value}");

        public static string Pick(string text, int item) => Phone.Execute($"pick {Phone.NumberOf(text)} {item}");

        /// <summary>Whether a line of the screen is exactly this text.</summary>
        public static bool Shows(string line) => Phone.Screen().Split('\n').Any(l => l.Trim() == line);

        /// <summary>Closes dialogs and pages down to the menu, then opens one of its screens.</summary>
        public static string Open(string menuButton)
        {
            for (int i = 0; i < 15 && !(Phone.CurrentPage is MainMenu && Phone.Screen().Split('\n').Count(l => l.StartsWith("====")) == 1); i++)
            {
                // a page that asks before it closes is answered Yes
                Phone.Execute(Phone.Screen().Contains("] Yes") ? "tap " + Phone.NumberOf("] Yes") : "back");
            }
            Assert.IsType<MainMenu>(Phone.CurrentPage);
            return Tap("button: " + menuButton);
        }

        /// <summary>Opens Search with Zone A chosen (its alert dismissed).</summary>
        public static string OpenSearch()
        {
            Open("Search");
            if (!Shows("Zone A"))
            {
                Choose("Zones", "Zone A");
                Phone.WaitFor("ALERT: Zone A");
                Tap("] OK");
            }
            return Phone.Screen();
        }

        /// <summary>Chooses an item of the searchable list opened by a button, once it is loaded.</summary>
        public static string Choose(string button, string item)
        {
            Tap("button: " + button);
            Phone.WaitFor(item);
            return Tap(item);
        }
    }
}
