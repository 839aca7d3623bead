/*
 * Runs the data layer end to end against a fresh temporary database for each test. The tests cover
 * seeding from the shipped seed file, loading lookups into ApplicationInfo through the data-access
 * classes, and reading and writing settings. xUnit builds a new class instance per test and
 * disposes it afterwards, so no test sees another test's rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Services;
using Xamarin.Forms;
using Xunit;

namespace PelsaZa.Mobile.Data.Tests
{
    public class StartTests : IDisposable
    {
        private readonly TempDatabase _db = new TempDatabase();

        public void Dispose() => _db.Dispose();

        [Fact]
        public void Seeder_FillsAnEmptyDatabaseOnce()
        {
            // The first call on an empty database returns true and creates the database file named
            // in the settings.
            Assert.True(DatabaseSeeder.SeedIfEmpty(_db.Settings, TempDatabase.SeedPath));
            Assert.True(File.Exists(Path.Combine(_db.Folder, "test.db3")));
            int zones = _db.Count<Zones>();
            Assert.Equal(3, zones);
            Assert.True(_db.Count<States_Ref>() > 0 && _db.Count<Permits>() > 0 && _db.Count<Boot_Tow>() > 0);

            // The second call finds rows already there, returns false and adds nothing, so the
            // zone count is unchanged.
            Assert.False(DatabaseSeeder.SeedIfEmpty(_db.Settings, TempDatabase.SeedPath));
            Assert.Equal(zones, _db.Count<Zones>());
        }

        [Fact]
        public async Task LookupService_FillsApplicationInfo_WithTheSettingsOfficer_ThenSendsLookupsLoaded()
        {
            DatabaseSeeder.SeedIfEmpty(_db.Settings, TempDatabase.SeedPath);
            var info = new ApplicationInfo();
            var lookups = new LookupService(info, new VehicleDataAccess(_db.Database, _db.Logging),
                new CitationDataAccess(_db.Database, _db.Logging), new PermissionDataAccess(_db.Database, _db.Logging),
                new ZoneDataAccess(_db.Database, _db.Logging), _db.Settings, _db.Logging);
            bool loadedWhenSent = false;
            object subscriber = new object();
            // The flag is computed inside the handler, so it records whether states and personnel
            // were already filled when the message was sent.
            MessagingCenter.Subscribe<ILookupService>(subscriber, "LookupsLoaded", sender =>
            {
                loadedWhenSent = sender == lookups && info.States.Count > 0 && info.Personnel != null;
            });

            await lookups.LoadLookups();
            // MessagingCenter is static, so the handler would otherwise keep firing in later
            // tests.
            MessagingCenter.Unsubscribe<ILookupService>(subscriber, "LookupsLoaded");

            Assert.True(loadedWhenSent);
            // Officer id 2 is the PersonnelId written into the fixture's settings file.
            Assert.Equal(2, info.Personnel.psnl_id);
            Assert.Equal("No Zone", info.CurrentRestrictionZone.pr_name);
            Assert.All(new[] { info.VehicleTypes.Count, info.VehicleMakes.Count, info.VehicleModels.Count, info.VehicleColors.Count,
                info.VehicleStyles.Count, info.CitationLocations.Count, info.Lots.Count }, n => Assert.True(n > 0));
            Assert.All(info.CitationViolationCodes, v => Assert.True(v.cit_vio_is_active));
        }

        [Fact]
        public void Settings_MissingKeysGiveTheDefault_AndSetSettingIsWrittenBack()
        {
            // Neither key is in the fixture's settings file, so the type's default comes back:
            // false and Guid.Empty.
            Assert.False(_db.Settings.GetSetting<bool>("FilterByLocation"));
            Assert.Equal(Guid.Empty, _db.Settings.GetSetting<Guid>("PersonnelLocation"));
            Guid location = Guid.NewGuid();

            _db.Settings.SetSetting("PersonnelLocation", location);

            // A new service rereads the file from disk, which proves SetSetting wrote the value
            // out and kept the other keys, such as PersonnelId.
            SettingsService reread = _db.NewSettings();
            Assert.Equal(location, reread.GetSetting<Guid>("PersonnelLocation"));
            Assert.Equal(2, reread.GetSetting<int>("PersonnelId"));
        }
    }
}
