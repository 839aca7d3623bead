/*
 * Exercises the mobile services against a TempDevice. It covers plate search with one, several or
 * no matches, citation saving and printing to a printer on a local port, zone polygon tests, the
 * photo action sheet, and location notes. Outcomes that the services announce through
 * MessagingCenter are caught with a subscriber object and unsubscribed after each test, because
 * MessagingCenter is static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services.Interfaces;
using PelsaZa.Mobile.Services.Models;
using Xamarin.Forms;
using Xunit;
using StandInPrinter = HoneywellPrinter.Printer;

namespace PelsaZa.Mobile.Services.Tests
{
    public class SearchServiceTests : IDisposable
    {
        /// <summary>
        /// The zone is static, so all tests share one zone uid; a permit is only found when its
        /// pr_uid matches the zone passed to the search.
        /// </summary>
        private static readonly Zones LotC = new Zones { pr_uid = Guid.NewGuid(), pr_name = "Lot C", pr_is_active = true };
        private readonly TempDevice _device = new TempDevice();
        private readonly SearchService _search;
        private readonly object _subscriber = new object();

        public SearchServiceTests()
        {
            _search = new SearchService(_device.Info, new VehicleDataAccess(_device.Database, _device.Logging),
                new CitationDataAccess(_device.Database, _device.Logging), new APIManager(_device.Settings),
                new NotificationService(), _device.Logging);
        }

        public void Dispose()
        {
            // Both messages are unsubscribed whether or not the test subscribed, so no handler
            // survives into the next test.
            MessagingCenter.Unsubscribe<ISearchService, List<VehicleInfo>>(_subscriber, "NavigateToSelectVehicle");
            MessagingCenter.Unsubscribe<ISearchService, VehicleInfo>(_subscriber, "NavigateToVehicleDetails");
            _device.Dispose();
        }

        /// <summary>
        /// Each call stores a new uid, so the same plate used twice gives two distinct rows, each
        /// with Ohio's state id and make 2.
        /// </summary>
        private Vehicles AddVehicle(string plate)
        {
            Vehicles vehicle = new Vehicles { veh_uid = Guid.NewGuid(), veh_license_plate = plate, veh_state_id = TempDevice.Ohio.State_id, veh_make_id = 2 };
            _device.Insert(vehicle);
            return vehicle;
        }

        private Task<VehicleInfo> Search(string plate) =>
            _search.PerformPlateSearch(new PlateSearchParameters(plate, TempDevice.Ohio, LotC, -82.99, 39.96));

        [Fact]
        public async Task OneMatch_IsReturnedWithItsPermitForTheZone_AndDisplayingItOpensItsDetails()
        {
            Vehicles vehicle = AddVehicle("ABC123");
            // The permit is active, its dates span today, and it is for Lot C, the zone the search
            // passes.
            _device.Insert(new Permits { per_uid = Guid.NewGuid(), per_number = "P-77", veh_uid = vehicle.veh_uid, pr_uid = LotC.pr_uid,
                per_start_date = DateTime.Today.AddDays(-1), per_end_date = DateTime.Today.AddDays(30), per_is_active = true });
            VehicleInfo shown = null;
            MessagingCenter.Subscribe<ISearchService, VehicleInfo>(_subscriber, "NavigateToVehicleDetails", (s, v) => shown = v);

            // The lower-case query still finds ABC123, and Plate comes back as it was stored.
            VehicleInfo found = await Search("abc123");
            // With a single result, displaying it sends NavigateToVehicleDetails carrying the same
            // object, which Assert.Same checks below.
            await _search.DisplaySearchResults(new DisplaySearchResultsParameters(found, found.X, found.Y, LotC));

            Assert.Equal(vehicle.veh_uid, found.Veh_uid);
            // State and Permit come back as display text (the state name and per_number), while
            // Make_Id stays numeric.
            Assert.Equal(("ABC123", "Ohio", 2, "P-77"), (found.Plate, found.State, found.Make_Id, found.Permit));
            Assert.Same(found, shown);
        }

        [Fact]
        public async Task SeveralMatches_AreSentToSelectFrom_AndNoneIsReturned()
        {
            AddVehicle("DUP1");
            AddVehicle("DUP1");
            List<VehicleInfo> offered = null;
            MessagingCenter.Subscribe<ISearchService, List<VehicleInfo>>(_subscriber, "NavigateToSelectVehicle", (s, list) => offered = list);

            // Two vehicles share the plate, so the search returns null and sends both through
            // NavigateToSelectVehicle instead.
            Assert.Null(await Search("DUP1"));
            Assert.Equal(2, offered.Count);
            Assert.All(offered, v => Assert.Equal("DUP1", v.Plate));
        }

        [Fact]
        public async Task NoMatch_GivesANewVehicleForThePlateAndState()
        {
            AddVehicle("OTHER1");

            VehicleInfo found = await Search("NEW777");

            // An unmatched plate gives a new VehicleInfo with the searched plate and state, no
            // permit, a vehicle uid and a non-empty hit uid.
            Assert.Equal(("NEW777", TempDevice.Ohio.State_id, "Ohio", (string)null), (found.Plate, found.State_Id, found.State, found.Permit));
            Assert.NotNull(found.Veh_uid);
            Assert.NotEqual(Guid.Empty, found.Hit_uid);
        }
    }

    public class CitationAndPrintTests : IDisposable
    {
        private const string PrinterAddress = "00:1D:DF:00:00:42";
        /// <summary>
        /// The printer address becomes CurrentPrinter in settings; the print test maps this same
        /// address to a port.
        /// </summary>
        private readonly TempDevice _device = new TempDevice(", \"CurrentPrinter\": \"" + PrinterAddress + "\"");
        private readonly CitationDataAccess _citations;

        public CitationAndPrintTests()
        {
            _citations = new CitationDataAccess(_device.Database, _device.Logging);
        }

        public void Dispose() => _device.Dispose();

        private PrintService NewPrintService() =>
            new PrintService(_device.Info, _device.Settings, new PermissionDataAccess(_device.Database, _device.Logging), _device.Logging);

        /// <summary>
        /// Ticket number, amount and violation id are left unset, and the other ids match the
        /// lookups in TempDevice.Info, so print fields can turn them into names.
        /// </summary>
        private Citations NewCitation(params Cit_Violation_Codes_Ref[] violations) => new Citations
        {
            cit_uid = Guid.NewGuid(),
            cit_violation_date = new DateTime(2026, 12, 14, 8, 31, 0),
            cit_violation_psnl_id = TempDevice.OfficerId,
            cit_veh_license_plate = "ABC123",
            cit_veh_state_id = TempDevice.Ohio.State_id,
            cit_veh_color_id = 1,
            cit_veh_make_id = 2,
            cit_location = 5,
            cit_comment_public = "Blocking ramp",
            Attachments = new List<Cit_Attachments>(),
            Violations = violations.ToList()
        };

        [Fact]
        public async Task SaveCitation_StoresOneCitationWithItsOwnTicketPerViolation()
        {
            IssueCitationService service = new IssueCitationService(_device.Info, _citations,
                new VehicleDataAccess(_device.Database, _device.Logging), _device.Logging);

            // Both violation codes are passed, so one citation is stored per code, each under its
            // own ticket number.
            List<string> tickets = await service.SaveCitation(NewCitation(_device.Info.CitationViolationCodes.ToArray()));

            Assert.Equal(2, tickets.Distinct().Count());
            Citations first = await _citations.GetCitation(tickets[0]), second = await _citations.GetCitation(tickets[1]);
            // Each stored row takes its violation id and its amount from that code's Cost: code 11
            // costs 25 and code 12 costs 40.
            Assert.Equal((11, 25m), (first.cit_vio_id, first.cit_amount));
            Assert.Equal((12, 40m), (second.cit_vio_id, second.cit_amount));
            Assert.NotEqual(first.cit_uid, second.cit_uid);
            // A citation with no violations stores nothing and returns an empty list.
            Assert.Empty(await service.SaveCitation(NewCitation()));
        }

        [Fact]
        public async Task PrintFields_NameTheCitationsDetails()
        {
            Citations citation = NewCitation();
            // Print fields take their single violation from cit_vio_id, so the citation's
            // Violations list can stay empty here.
            citation.cit_ticket_number = "1000001";
            citation.cit_vio_id = 11;
            citation.cit_amount = 25m;

            CitationPrintFields fields = await NewPrintService().GetPrintFieldsFromCitation(citation, true);

            // Ids resolve through Info: the state to its code OH, color and make to one Vehicle
            // string, location 5 to Lot C, the officer to the Personnel name; the true argument
            // comes back as IsReprint.
            Assert.Equal(("1000001", "Dana Reyes", "ABC123", "OH", "Red Honda", "Lot C", "Blocking ramp", 25m, true),
                (fields.TicketNumber, fields.Officer, fields.Plate, fields.State, fields.Vehicle, fields.Location, fields.Comment, fields.Total, fields.IsReprint));
            CitationPrintViolation violation = Assert.Single(fields.Violations);
            // The late fee and days until late come from violation 11's lookup entry, not from the
            // citation.
            Assert.Equal(("Expired meter", 25m, 10m, 14), (violation.Name, violation.Cost, violation.LateFee, violation.DaysUntilLate));
        }

        [Fact]
        public async Task PrintCitation_PrintsThroughTheBindingOnTheCurrentPrinter_OrReportsThePrintError()
        {
            // printer.json starts as an empty JSON object; printed.txt receives what the printer
            // started below writes.
            string state = Path.Combine(_device.Folder, "printer.json"), output = Path.Combine(_device.Folder, "printed.txt");
            File.WriteAllText(state, "{}");
            CitationPrintFields fields = new CitationPrintFields { TicketNumber = "1000042", Plate = "ABC123", Total = 25m };
            fields.Violations.Add(new CitationPrintViolation { Name = "Expired meter", Cost = 25m });
            PrintService service = NewPrintService();

            using (StandInPrinter printer = StandInPrinter.Start(0, state, output))
            {
                // This maps the current printer's address to the port the printer listens on, so
                // PrintService connects there.
                Environment.SetEnvironmentVariable("HONEYWELL_BT_PORTS", PrinterAddress + "=" + printer.Port);
                IPrintResult printed = await service.PrintCitation(fields);

                Assert.True(printed.Success, printed.Error);
                string text = File.ReadAllText(output);
                Assert.Contains("Ticket: 1000042", text);
                // A cost of 25m prints as 25.00, two spaces after the violation name.
                Assert.Contains("Expired meter  25.00", text);
            }

            // The printer is gone (its port closed), then the address is unknown.
            IPrintResult closed = await service.PrintCitation(fields);
            // Clearing the variable leaves the address unmapped; both this failure and the
            // closed-port one report the localized PrintErrorMessage.
            Environment.SetEnvironmentVariable("HONEYWELL_BT_PORTS", null);
            IPrintResult unknown = await service.PrintCitation(fields);

            Assert.Equal((false, AppResources.PrintErrorMessage), (closed.Success, closed.Error));
            Assert.Equal((false, AppResources.PrintErrorMessage), (unknown.Success, unknown.Error));
        }
    }

    public class MapImageAndLocationTests : IDisposable
    {
        private readonly TempDevice _device = new TempDevice();
        private readonly IUserDialogs _dialogs = UserDialogs.Instance;

        public void Dispose()
        {
            // UserDialogs.Instance is static, so the instance saved at construction is put back
            // and the recording dialogs don't leak into other tests.
            UserDialogs.Instance = _dialogs;
            _device.Dispose();
        }

        [Fact]
        public async Task IsInPolygon_PlacesPointsAgainstTheCurrentZonesOutline()
        {
            // An L-shaped zone: the notch at the top right is outside.
            _device.Info.CurrentRestrictionZone = new Zones { pr_polygon = "0,0;4,0;4,2;2,2;2,4;0,4" };
            MapService map = new MapService(_device.Info);

            // (1,3) lies in the tall left arm and (3,1) in the bottom arm, (3,3) falls in the
            // notch, and (5,1) lies beyond x = 4.
            Assert.True(await map.IsInPolygon(1, 3));
            Assert.True(await map.IsInPolygon(3, 1));
            Assert.False(await map.IsInPolygon(3, 3));
            Assert.False(await map.IsInPolygon(5, 1));
            // With no current zone, any point is reported as outside.
            _device.Info.CurrentRestrictionZone = null;
            Assert.False(await map.IsInPolygon(1, 1));
        }

        [Fact]
        public void PhotoActionSheet_OffersTakingAndChoosingAPhoto_AndRunsTheChosenOne()
        {
            RecordingDialogs dialogs = new RecordingDialogs();
            UserDialogs.Instance = dialogs;
            List<string> ran = new List<string>();
            ImageService images = new ImageService(_device.Settings, new CitationDataAccess(_device.Database, _device.Logging), _device.Logging);

            // Execute only opens the sheet; no action runs until an option is chosen.
            images.DisplayPhotoActionSheet(() => ran.Add("take"), () => ran.Add("select")).Execute(null);

            ActionSheetConfig sheet = Assert.Single(dialogs.ActionSheets);
            // Camera comes first and runs the take action; Photos comes second and runs the select
            // action.
            Assert.Equal(new[] { AppResources.CameraLabel, AppResources.PhotosLabel }, sheet.Options.Select(o => o.Text));
            Assert.Empty(ran);
            sheet.Options[0].Action();
            sheet.Options[1].Action();
            Assert.Equal(new[] { "take", "select" }, ran);
        }

        [Fact]
        public async Task ShowLocationNotes_SendsTheNotes_OrOpensTheZonesWhenThereAreNone()
        {
            Location_Ref campus = new Location_Ref { loc_uid = Guid.NewGuid(), loc_display_name = "Campus", loc_notes = "Gate 3 closed" };
            Location_Ref annex = new Location_Ref { loc_uid = Guid.NewGuid(), loc_display_name = "Annex" };
            // Campus has notes and Annex has none, so the two calls take different branches.
            _device.Insert(campus, annex);
            LocationFilteringService locations = new LocationFilteringService(
                new PermissionDataAccess(_device.Database, _device.Logging), _device.Settings, new NotificationService());
            List<string> sent = new List<string>();
            object subscriber = new object();
            // Both handlers append to one list, so the final assertion also checks the order:
            // Campus notes first, then the zone selection for Annex.
            MessagingCenter.Subscribe<IShowLocationNotesMessage>(subscriber, "ShowLocationNotes", m => sent.Add(m.Message.Location.Notes));
            MessagingCenter.Subscribe<IShowZoneSelectionMessage>(subscriber, "ShowZoneSelect", m => sent.Add("zones"));
            // Unsubscribing in finally clears both handlers even if a call throws.
            try
            {
                await locations.ShowLocationNotes(campus.loc_uid);
                await locations.ShowLocationNotes(annex.loc_uid);
            }
            finally
            {
                MessagingCenter.Unsubscribe<IShowLocationNotesMessage>(subscriber, "ShowLocationNotes");
                MessagingCenter.Unsubscribe<IShowZoneSelectionMessage>(subscriber, "ShowZoneSelect");
            }

            Assert.Equal(new[] { "Gate 3 closed", "zones" }, sent);
        }
    }
}
