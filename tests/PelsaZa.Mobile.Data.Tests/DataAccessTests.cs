/*
 * Tests each data-access class against a database that the TempDatabase helper creates for every
 * test. Rows are seeded through the helper, and the tests check both what the methods return and
 * what ended up in the tables. Together they fix the query rules the screens rely on: only active
 * rows, plate lookups that ignore case but match the state, a zone's own permit listed first, and
 * ticket numbers that rise by one. When the database cannot be opened, the methods return an empty
 * list, false, null or Guid.Empty, and log the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using Xunit;

namespace PelsaZa.Mobile.Data.Tests
{
    public class DataAccessTests : IDisposable
    {
        /// <summary>
        /// These ids are static, so zones, permits and locations seeded in different tests can
        /// point at the same values. Each test has its own database, so sharing them causes no
        /// clashes.
        /// </summary>
        private static readonly Guid ZoneA = Guid.NewGuid();
        private static readonly Guid ZoneB = Guid.NewGuid();
        private static readonly Guid Campus = Guid.NewGuid();

        /// <summary>
        /// xUnit creates a new instance of this class for each test and calls Dispose after it, so
        /// every test starts with its own empty database.
        /// </summary>
        private readonly TempDatabase _db = new TempDatabase();

        public void Dispose() => _db.Dispose();

        [Fact]
        public async Task ReferenceLists_ReturnStoredRows()
        {
            Guid lot = Guid.NewGuid(), activityType = Guid.NewGuid(), sticker = Guid.NewGuid(), mappType = Guid.NewGuid(), outcome = Guid.NewGuid();
            _db.Insert(new Boot_Tow_Lots { btl_uid = lot, btl_name = "North" },
                new Boot_Tow_Activity_Type_Ref { btat_uid = activityType, btat_name = "Towed" },
                new Sticker_Type_Ref { st_uid = sticker, st_name = "Warning" },
                new Customer_Subclassification { csub_id = 3, csub_name = "Staff" },
                new MAPP_Type { mapp_type_uid = mappType, mapp_type_name = "Jump start" },
                new MAPP_Activity_Ref { mapp_act_uid = outcome, mapp_act_name = "Completed" });

            // Each list holds one seeded row, so Single() fails if a query drops that row or
            // returns extra ones.
            Assert.Equal(lot, (await new BootTowDataAccess(_db.Database, _db.Logging).GetBootTowLots()).Single().btl_uid);
            Assert.Equal(activityType, (await new BootTowDataAccess(_db.Database, _db.Logging).GetBootTowActivityTypes()).Single().btat_uid);
            Assert.Equal(sticker, (await new VehicleDataAccess(_db.Database, _db.Logging).GetStickerTypes()).Single().st_uid);
            Assert.Equal("Staff", (await new CustomerDataAccess(_db.Database, _db.Logging).GetCustomerSubClasses()).Single().csub_name);
            Assert.Equal(mappType, (await new MAPPDataAccess(_db.Database, _db.Logging).GetMAPPTypes()).Single().mapp_type_uid);
            Assert.Equal(outcome, (await new MAPPDataAccess(_db.Database, _db.Logging).GetMAPPActivityTypes()).Single().mapp_act_uid);
        }

        [Fact]
        public async Task InsertActivity_StoresTheActivity()
        {
            var activity = new Boot_Tow_Activity { bta_uid = Guid.NewGuid(), bt_uid = Guid.NewGuid(), btat_uid = Guid.NewGuid(), bta_gen_comment = "towed", psnl_id = 1 };

            Assert.True(await new BootTowDataAccess(_db.Database, _db.Logging).InsertActivity(activity));

            // Reads the row back by its key straight from the connection, without the data-access
            // class, to see what was actually written.
            Assert.Equal("towed", (await _db.Database.Connection.FindAsync<Boot_Tow_Activity>(activity.bta_uid)).bta_gen_comment);
        }

        [Fact]
        public async Task ApplySticker_InsertsANewNotification_AndUpdatesTheVehiclesCurrentOneInsteadOfAddingAnother()
        {
            var vehicles = new VehicleDataAccess(_db.Database, _db.Logging);
            Guid vehicle = Guid.NewGuid(), first = Guid.NewGuid(), second = Guid.NewGuid();
            var notification = new Sticker_Notification { stn_uid = Guid.NewGuid(), st_uid = first, veh_uid = vehicle, stn_license_plate = "ABC123", stn_state_id = 1, stn_applied_date = DateTime.Now };
            Assert.True(await vehicles.ApplySticker(notification));

            // The screen reuses the current notification but may give it the hit's id.
            var again = new Sticker_Notification { stn_uid = Guid.NewGuid(), st_uid = second, veh_uid = vehicle, stn_license_plate = "ABC123", stn_state_id = 1, stn_applied_date = DateTime.Now };
            Assert.True(await vehicles.ApplySticker(again));

            Sticker_Notification stored = await _db.Database.Connection.Table<Sticker_Notification>().FirstAsync();
            // Two applies for one vehicle leave a single row. It keeps the first row's id and
            // takes the second sticker type.
            Assert.Equal(1, _db.Count<Sticker_Notification>());
            Assert.Equal(notification.stn_uid, stored.stn_uid);
            Assert.Equal(second, stored.st_uid);
            // Called with the vehicle id, null and 0, GetCurrentNotification still finds the
            // updated notification.
            Assert.Equal(second, (await vehicles.GetCurrentNotification(vehicle, null, 0)).st_uid);
        }

        [Fact]
        public async Task MotorAssist_IsStoredWithItsSignature_ListedWhileActive_AndFinishedByAnOutcome()
        {
            var mapps = new MAPPDataAccess(_db.Database, _db.Logging);
            // An inactive assist gives the active list something to leave out. The state row lets
            // the returned assist carry its State.
            _db.Insert(new States_Ref { State_id = 2, State_code = "AZ", State_display_name = "Arizona" },
                new MAPP { mapp_UID = Guid.NewGuid(), mapp_Is_Active = false, mapp_Plate = "OLD1" });
            var mapp = new MAPP { mapp_UID = Guid.NewGuid(), mapp_Is_Active = true, mapp_Plate = "MA1", mapp_State_ID = 2, mapp_Arrived = DateTime.Now };
            var signature = new MAPP_Signatures { mapp_signature_uid = Guid.NewGuid(), mapp_uid = mapp.mapp_UID, mapp_signature = new byte[] { 1, 2, 3 } };

            Assert.True(await mapps.InsertMAPP(mapp, signature, "Jordan Lee"));

            Assert.Equal(new byte[] { 1, 2, 3 }, (await _db.Database.Connection.FindAsync<MAPP_Signatures>(signature.mapp_signature_uid)).mapp_signature);
            MAPP active = (await mapps.GetActiveMAPPs()).Single();
            Assert.Equal("MA1", active.mapp_Plate);
            // State is filled from the state table through mapp_State_ID.
            Assert.Equal("AZ", active.State.State_code);

            active.mapp_act_uid = Guid.NewGuid();
            // Setting an outcome id and updating finishes the assist, so it drops out of the
            // active list.
            Assert.True(await mapps.UpdateMAPP(active));
            Assert.Empty(await mapps.GetActiveMAPPs());
            // Inserting the same assist id a second time returns false instead of throwing.
            Assert.False(await mapps.InsertMAPP(mapp, signature, "Jordan Lee"));
        }

        [Fact]
        public async Task Comments_AreActiveOnly_AndSplitPublicPrivate()
        {
            var citations = new CitationDataAccess(_db.Database, _db.Logging);
            _db.Insert(new Cit_Comments_Ref { ccom_id = 1, ccom_comment_display = "public", ccom_is_active = true },
                new Cit_Comments_Ref { ccom_id = 2, ccom_comment_display = "private", ccom_is_private = true, ccom_is_active = true },
                new Cit_Comments_Ref { ccom_id = 3, ccom_comment_display = "retired", ccom_is_active = false });

            // All-active returns both active comments in the order 2 then 1 and leaves out the
            // inactive one. GetComments(true) gives only private comments and GetComments(false)
            // only public ones.
            Assert.Equal(new[] { 2, 1 }, (await citations.GetCommentsAllActive()).Select(c => c.ccom_id));
            Assert.Equal(1, (await citations.GetComments(false)).Single().ccom_id);
            Assert.Equal(2, (await citations.GetComments(true)).Single().ccom_id);
        }

        [Fact]
        public async Task ViolationCost_IsTheStoredCost_NothingForAWarning_NullWhenUnknown()
        {
            var citations = new CitationDataAccess(_db.Database, _db.Logging);
            _db.Insert(new Cit_Violation_Codes_Ref { cit_vio_id = 101, cit_vio_is_active = true, Cost = 35, LateFee = 15, DaysUntilLate = 30 });

            // With the last flag false, the stored cost, late fee and days until late come back
            // unchanged. With it true the cost is 0, and an unknown violation id gives null
            // instead of an empty list.
            Cit_Violation_Codes_Ref cost = (await citations.GetViolationCost(101, "ABC123", "California", false)).Single();
            Assert.Equal((35m, 15m, 30), (cost.Cost, cost.LateFee, cost.DaysUntilLate));
            Assert.Equal(0m, (await citations.GetViolationCost(101, "ABC123", "California", true)).Single().Cost);
            Assert.Null(await citations.GetViolationCost(999, "ABC123", "California", false));
        }

        [Fact]
        public async Task Citation_IsStoredWithItsAttachments_AndReadBackByTicketNumber()
        {
            var citations = new CitationDataAccess(_db.Database, _db.Logging);
            _db.Insert(new Cit_Violation_Codes_Ref { cit_vio_id = 101, cit_vio_display_name = "Expired meter", cit_vio_is_active = true, Cost = 35 },
                new Cit_Location_Ref { cit_loc_id = 7, cit_loc_display_name = "North Row", cit_loc_is_active = true });
            // With no citations stored, the first ticket number is 1000001. After one insert it is
            // 1000002.
            Assert.Equal("1000001", await citations.GetNextTicketNumber());
            var citation = new Citations
            {
                cit_uid = Guid.NewGuid(), cit_ticket_number = "1000001", cit_vio_id = 101, cit_amount = 35, cit_location = 7,
                cit_veh_license_plate = "ABC123", cit_veh_state_id = 1, cit_violation_date = DateTime.Now,
                Attachments = new List<Cit_Attachments> { new Cit_Attachments() }
            };

            // The attachment has no cit_uid of its own. The insert gives it the citation's id, as
            // the read-back shows.
            Assert.True(await citations.InsertCitation(citation));

            Citations stored = await citations.GetCitation("1000001");
            Assert.Equal(citation.cit_uid, stored.cit_uid);
            Assert.Equal(citation.cit_uid, stored.Attachments.Single().cit_uid);
            // Reading back fills Violations from the violation code, and Location with the
            // location's display name rather than its numeric id.
            Assert.Equal("Expired meter", stored.Violations.Single().cit_vio_display_name);
            Assert.Equal("North Row", stored.Location);
            Assert.Equal("1000002", await citations.GetNextTicketNumber());
            // The lowercase plate still matches the stored uppercase one.
            Assert.Single(await citations.GetCitationsForVehicle("abc123", 1));
            Assert.Null(await citations.GetCitation("404"));
        }

        [Fact]
        public async Task Zones_AreActiveOnly_AndFilteredByLocation()
        {
            // Zone B has no location and the closed zone shares Campus, so both the active filter
            // and the location filter are exercised.
            _db.Insert(new Zones { pr_uid = ZoneA, pr_name = "Zone A", pr_is_active = true, loc_uid = Campus },
                new Zones { pr_uid = ZoneB, pr_name = "Zone B", pr_is_active = true },
                new Zones { pr_uid = Guid.NewGuid(), pr_name = "Closed", pr_is_active = false, loc_uid = Campus });
            var zones = new ZoneDataAccess(_db.Database, _db.Logging);

            Assert.Equal(new[] { ZoneA, ZoneB }, (await new PermissionDataAccess(_db.Database, _db.Logging).GetAllActivePermissionRestrictions()).Select(z => z.pr_uid));
            // Filtering by Campus keeps Zone A and drops the inactive Campus zone. Passing
            // Guid.Empty applies no location filter, so both active zones come back.
            Assert.Equal(ZoneA, (await zones.GetActiveZones(Campus)).Single().pr_uid);
            Assert.Equal(2, (await zones.GetActiveZones(Guid.Empty)).Count);
            Assert.Equal("Zone B", (await zones.GetZone(ZoneB)).pr_name);
            // An unknown zone id gives null.
            Assert.Null(await zones.GetZone(Guid.NewGuid()));
        }

        [Fact]
        public async Task Permits_FindTheirVehicles_TheZonesPermitFirst_AndAnUnknownNumberIsGuidEmpty()
        {
            Guid car = Guid.NewGuid(), zoneAPermit = Guid.NewGuid(), zoneBPermit = Guid.NewGuid();
            // One vehicle holds three permits: current ones in zones A and B, and one in zone A
            // that expired a year ago.
            _db.Insert(new Vehicles { veh_uid = car, veh_license_plate = "PRM100", veh_state_id = 1 },
                new Permits { per_uid = zoneAPermit, per_number = "A-1", veh_uid = car, pr_uid = ZoneA, per_is_active = true, per_start_date = DateTime.Today.AddDays(-1), per_end_date = DateTime.Today.AddDays(9) },
                new Permits { per_uid = zoneBPermit, per_number = "B-1", veh_uid = car, pr_uid = ZoneB, per_is_active = true, per_start_date = DateTime.Today.AddDays(-1), per_end_date = DateTime.Today.AddDays(9) },
                new Permits { per_uid = Guid.NewGuid(), per_number = "OLD", veh_uid = car, pr_uid = ZoneA, per_is_active = true, per_start_date = DateTime.Today.AddYears(-2), per_end_date = DateTime.Today.AddYears(-1) });
            var vehicles = new VehicleDataAccess(_db.Database, _db.Logging);
            var permissions = new PermissionDataAccess(_db.Database, _db.Logging);

            // The plate match ignores case, but the state id must match too.
            Assert.Equal(car, (await vehicles.GetVehiclesByPlate("prm100", 1)).Single().veh_uid);
            Assert.Empty(await vehicles.GetVehiclesByPlate("PRM100", 2));
            Assert.Equal(car, (await vehicles.GetVehiclesByPermit("B-1")).Single().veh_uid);
            // The expired permit's number finds no vehicle.
            Assert.Empty(await vehicles.GetVehiclesByPermit("OLD"));
            // Asked for zone B, the list puts the zone B permit before the zone A one and leaves
            // out the expired permit.
            Assert.Equal(new[] { zoneBPermit, zoneAPermit }, (await vehicles.GetVehiclePermits(car, ZoneB)).Select(p => p.per_uid));
            Assert.Equal(zoneAPermit, await permissions.GetPermitID("A-1"));
            // An unknown permit number gives Guid.Empty, not null.
            Assert.Equal(Guid.Empty, await permissions.GetPermitID("NONE"));
        }

        [Fact]
        public async Task OfficerLocations_ComeThroughPersonnelLocation()
        {
            Guid east = Guid.NewGuid();
            // Each location is linked to a different personnel id through Personnel_Location. The
            // query for id 1 must follow that link and return Campus alone.
            _db.Insert(new Location_Ref { loc_uid = Campus, loc_display_name = "Main", loc_default_state_id = 1, loc_notes = "Cards only" },
                new Location_Ref { loc_uid = east, loc_display_name = "East", loc_default_state_id = 2 },
                new Personnel_Location { pl_uid = Guid.NewGuid(), psnl_id = 1, loc_uid = Campus },
                new Personnel_Location { pl_uid = Guid.NewGuid(), psnl_id = 2, loc_uid = east });
            var permissions = new PermissionDataAccess(_db.Database, _db.Logging);

            Assert.Equal(Campus, (await permissions.GetPersonnelLocations(1)).Single().loc_uid);
            Assert.Equal("Cards only", (await permissions.GetLocation(Campus)).loc_notes);
            // An unknown location id gives null.
            Assert.Null(await permissions.GetLocation(Guid.NewGuid()));
        }

        [Fact]
        public async Task TireChalk_IsActiveUntilEnded()
        {
            var vehicles = new VehicleDataAccess(_db.Database, _db.Logging);
            var chalk = new Tire_Chalk { tc_uid = Guid.NewGuid(), tc_license_plate = "ABC123", tc_state_id = 1, tc_start_datetime = DateTime.Now, tc_is_active = true };
            // SaveTireChalk handles both the first write and the later one. The second call saves
            // the same id with tc_is_active set to false.
            Assert.True(await vehicles.SaveTireChalk(chalk));
            Assert.Equal(chalk.tc_uid, (await vehicles.GetActiveTireChalk("ABC123", 1)).tc_uid);

            chalk.tc_is_active = false;
            Assert.True(await vehicles.SaveTireChalk(chalk));
            // Only active chalks are returned, so the ended one gives null.
            Assert.Null(await vehicles.GetActiveTireChalk("ABC123", 1));
        }

        [Fact]
        public async Task Failures_ComeBackEmptyFalseOrNull_AndAreLogged()
        {
            // The folders in this path do not exist, so every call fails. Each call must return
            // its empty value instead of throwing.
            using (var broken = new TempDatabase("missing-folder/x/test.db3"))
            {
                Assert.Empty(await new VehicleDataAccess(broken.Database, broken.Logging).GetStickerTypes());
                Assert.False(await new VehicleDataAccess(broken.Database, broken.Logging).ApplySticker(new Sticker_Notification()));
                Assert.Null(await new CitationDataAccess(broken.Database, broken.Logging).GetCitation("1"));
                Assert.Equal(Guid.Empty, await new PermissionDataAccess(broken.Database, broken.Logging).GetPermitID("A-1"));
                // Log holds the text the logging manager captured. The error entry names the class
                // and the method that failed.
                Assert.Contains("ERROR VehicleDataAccess.GetStickerTypes", broken.Log);
            }
        }
    }
}
