/*
 * Holds the shared fixtures for the service tests. TempDevice builds a throwaway settings file,
 * SQLite database and logger, and fills ApplicationInfo by hand with a small fixed set of lookups.
 * RecordingDialogs captures toasts and action sheets so that tests can inspect them and trigger
 * them. Parallel runs are turned off because the services use process-wide static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PelsaZa.Data.Mobile.Repository;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services;
using Xunit;

// The services share static state (MessagingCenter, UserDialogs.Instance, the printer port variable).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelsaZa.Mobile.Services.Tests
{
    /// <summary>
    /// A temporary folder with a settings file and a new SQLite database, and the lookups the
    /// services read from ApplicationInfo.
    /// </summary>
    public sealed class TempDevice : IDisposable
    {
        /// <summary>
        /// Matches the Personnel id put in Info; test citations use it as the issuing officer.
        /// </summary>
        public const int OfficerId = 7;
        public static readonly States_Ref Ohio = new States_Ref { State_id = 36, State_code = "OH", State_display_name = "Ohio" };

        /// <summary>
        /// settings is raw JSON spliced in after the LogPath entry, so it must be empty or start
        /// with a comma, as CitationAndPrintTests passes it.
        /// </summary>
        public TempDevice(string settings = "")
        {
            Folder = Path.Combine(Path.GetTempPath(), "pelsaza-services-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "settings.json"),
                "{ \"DatabasePath\": \"test.db3\", \"LogPath\": \"test.log\"" + settings + " }");
            // SettingsPath is static, so it is set just before the service is constructed; with
            // parallel runs off, nothing else can repoint it in between.
            SettingsService.SettingsPath = Path.Combine(Folder, "settings.json");
            Settings = new SettingsService();
            Logging = new LoggingManager(Settings);
            Database = new DeviceDatabase(Settings);
            // The ids here (color 1, make 2, location 5, violations 11 and 12) are the ones the
            // citation and search tests refer to; only violation 11 carries late-fee data.
            Info = new ApplicationInfo
            {
                Personnel = new Personnel_Resource_Ref { psnl_id = OfficerId, psnl_full_name = "Dana Reyes" },
                States = new List<States_Ref> { Ohio },
                VehicleColors = new List<Veh_Color_Ref> { new Veh_Color_Ref { Color_id = 1, Color_display_name = "Red" } },
                VehicleMakes = new List<Veh_Make_Ref> { new Veh_Make_Ref { Make_id = 2, Make_display_name = "Honda" } },
                CitationViolationCodes = new List<Cit_Violation_Codes_Ref>
                {
                    new Cit_Violation_Codes_Ref { cit_vio_id = 11, cit_vio_display_name = "Expired meter", Cost = 25m, LateFee = 10m, DaysUntilLate = 14 },
                    new Cit_Violation_Codes_Ref { cit_vio_id = 12, cit_vio_display_name = "No permit", Cost = 40m }
                },
                CitationLocations = new List<Cit_Location_Ref> { new Cit_Location_Ref { cit_loc_id = 5, cit_loc_display_name = "Lot C" } }
            };
        }

        public string Folder { get; }
        public SettingsService Settings { get; }
        public LoggingManager Logging { get; }
        public DeviceDatabase Database { get; }
        public ApplicationInfo Info { get; }

        public void Insert(params object[] rows)
        {
            foreach (object row in rows)
            {
                Database.Connection.InsertAsync(row).Wait();
            }
        }

        /// <summary>
        /// The database is closed before its folder is deleted, and an IOException from a
        /// still-locked file is swallowed so that cleanup cannot fail a test.
        /// </summary>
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
    }

    /// <summary>
    /// Records the dialogs the services open instead of showing them.
    /// </summary>
    public sealed class RecordingDialogs : IUserDialogs
    {
        public List<ActionSheetConfig> ActionSheets { get; } = new List<ActionSheetConfig>();
        public List<string> Toasts { get; } = new List<string>();

        /// <summary>
        /// Alerts and loading calls do nothing; only toasts and action sheets are recorded.
        /// </summary>
        public IDisposable Alert(string message, string title = null, string okText = null) => null;
        public Task AlertAsync(string message, string title = null, string okText = null) => Task.CompletedTask;
        public void ShowLoading(string title = null, MaskType? maskType = null) { }
        public void HideLoading() { }

        public IDisposable Toast(string title)
        {
            Toasts.Add(title);
            return null;
        }

        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            ActionSheets.Add(config);
            return null;
        }
    }
}
