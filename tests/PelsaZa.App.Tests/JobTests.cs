/*
 * Runs the app's jobs end to end on its text-screen phone: one test per job, with each element
 * found by the text it shows. All tests share one AppFixture, so the app, its device database, the
 * server and the printer keep their state from test to test, and parallel runs are disabled for
 * the assembly. Each test therefore first goes back to the main menu through Open or OpenSearch,
 * and picks out its own rows by plate or comment. Results are read from the screen, from the
 * device database through app.Rows, from the server's Outbox, and from the printer's output file.
 * Work that finishes in the background is awaited with Until or Phone.WaitFor.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using PelsaZa.Data.Model;
using PelsaZa.Enforcement.Views;
using PelsaZa.Mobile.DI;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using Xamarin.Forms.Platform.Console;
using Xunit;
using ZXing.Net.Mobile.Forms;
using static PelsaZa.App.Tests.Screen;

namespace PelsaZa.App.Tests
{
    /// <summary>
    /// One test a job of the app, run as an officer runs it on the phone's text screen, asserting
    /// what is shown, stored in the device database, sent to the server or printed.
    /// </summary>
    public class JobTests : IClassFixture<AppFixture>
    {
        readonly AppFixture app;

        public JobTests(AppFixture app) => this.app = app;

        /// <summary>
        /// Polls up to 200 times, 50 ms apart (about 10 s), then checks once more so a condition
        /// met during the last sleep still passes; a failure message includes the current screen.
        /// </summary>
        static void Until(Func<bool> condition, string what)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(condition(), what + Environment.NewLine + Phone.Screen());
        }

        /// <summary>Search: a plate search in Zone A (or in the zone shown) with a state, to the vehicle's details.</summary>
        static string SearchPlate(string plate, string state, bool inZoneA = true)
        {
            // With inZoneA false, the caller must already be on the Search page.
            if (inZoneA)
            {
                OpenSearch();
            }
            // Search type items as used in these tests: 0 is plate, 1 permit, 2 space, 3
            // identifier.
            Pick("picker \"Search type\"", 0);
            Set("entry \"Plate number.\"", plate);
            Choose("States", state);
            Tap("button: Search");
            // Returns the screen text once the vehicle's details are showing.
            return Phone.WaitFor("Permit Information");
        }

        [Fact]
        public void SearchByPlate_ScannedWithZoneAndState_ShowsTheVehicle()
        {
            OpenSearch();
            Pick("picker \"Search type\"", 0);
            // The next scan reads this text, which the assertion below then expects in the plate
            // entry.
            ZXingScannerPage.CameraText = "PRM100";
            Tap("button: Scan");
            Tap("button: Scan");
            Assert.Contains("\"Plate number.\": PRM100", Phone.Screen());
            Choose("States", "California");
            Tap("button: Search");

            string details = Phone.WaitFor("Permit Information");
            // Shows matches whole trimmed lines, so each value must be a line of its own.
            Assert.True(Shows("Civic") && Shows("White") && Shows("A-1001"), details);
        }

        [Fact]
        public void Search_LocationChoice_SetsItsStateShowsItsNotesAndOffersItsZones()
        {
            // The setting lives in the shared container and is reset in finally, so later tests
            // get an unfiltered Search even if this one fails.
            var settings = AppContainer.Container.Resolve<ISettingsService>();
            settings.SetSetting("FilterByLocation", true);
            try
            {
                Open("Search");
                Choose("Location filtering", "East Campus");
                // Choosing East Campus limits the zone list to its own zones.
                string zones = Phone.WaitFor("Zone B");
                Assert.DoesNotContain("Zone A", zones);
                Tap("Zone B");
                // Choosing the zone also fills in the location and its state.
                Assert.True(Shows("East Campus") && Shows("Arizona"), Phone.Screen());

                Choose("Location filtering", "Main Campus");
                // Main Campus shows its notes first, and they must be closed before its zones can
                // be picked.
                Phone.WaitFor("Report broken meters to dispatch.");
                Tap("button: Close");
                Phone.WaitFor("] Zone A");
                // The "] " prefix targets the list item rather than any other line that mentions
                // the zone.
                Tap("] Zone A");
                Phone.WaitFor("ALERT: Zone A");
                Tap("] OK");
                Assert.True(Shows("Main Campus") && Shows("California") && Shows("Zone A"), Phone.Screen());
            }
            finally
            {
                settings.SetSetting("FilterByLocation", false);
            }
        }

        [Fact]
        public void SearchByPermit_WithSeveralMatches_ShowsThePickedVehicle()
        {
            OpenSearch();
            // Permit B-2001 matches two vehicles, so a list of rows appears instead of the
            // details.
            Pick("picker \"Search type\"", 1);
            Set("entry \"Permit number.\"", "B-2001");
            Tap("button: Search");
            Phone.WaitFor("SHR002 |");
            Assert.Contains("SHR001 |", Phone.Screen());
            Tap("SHR002 |");

            string details = Phone.WaitFor("Permit Information");
            Assert.True(Shows("SHR002") && Shows("Corolla") && Shows("B-2001"), details);
        }

        /// <summary>Step Photos: the context and plate pictures from the camera.</summary>
        static void TakeBothPhotos()
        {
            // After the first pass the context image is no longer "(none)", so the second pass
            // finds the plate image.
            for (int i = 0; i < 2; i++)
            {
                // the Add picture button below the first empty picture (context, then plate)
                Phone.Execute("tap " + (Phone.NumberOf("image: (none)") + 1));
                // Picks the camera as the picture's source.
                Tap("] Camera");
            }
        }

        [Fact]
        public async Task SearchBySpace_ShowsAPaidSession_AndANonParkingCitationIsIssued()
        {
            OpenSearch();
            Pick("picker \"Search type\"", 2);
            Set("entry \"Space number.\"", "101");
            Tap("button: Search");
            // Results arrive asynchronously; the paid parkers title appears only while the space
            // has a paid session.
            Until(() => Shows(AppResources.PaidParkersTitle), "space 101 is paid");
            Set("entry \"Space number.\"", "103");
            Tap("button: Search");
            Until(() => !Shows(AppResources.PaidParkersTitle), "space 103's session has run out");
            // a paid parker's citation clears the state; the non-parking start needs none
            Choose("Paid parkers", "ABC123 |");
            Tap("button: Issue Citation");

            // The identifier search starts a citation with no plate or vehicle.
            Pick("picker \"Search type\"", 3);
            Set("entry \"Identifier.\"", "BIKE-7");
            Tap("button: Citation");
            // the non-parking start has no position of its own: Zone A's GPS warning
            Phone.WaitFor("ALERT: GPS Warning");
            Tap("] OK");
            Tap("button: Continue");
            Tap("button: Add Violation");
            // only the field-data violations
            Assert.DoesNotContain("Parked in fire lane", Phone.WaitFor("Bicycle locked to railing"));
            Tap("Bicycle locked to railing");
            Tap("button: Continue");
            Choose("Locations", "Zone A South Row");
            Tap("button: Continue");
            TakeBothPhotos();
            Tap("button: Continue");
            Tap("button: Issue Citation");
            Phone.WaitFor("==== Search");

            // Filtered by plate because other tests add citations to the same database.
            var citation = Assert.Single(await app.Rows<Citations>(), c => c.cit_veh_license_plate == "BIKE-7");
            // The stored violation id must be the one for the violation chosen above.
            Assert.Equal(106, citation.cit_vio_id);
            // Printing happens in the background, so the printer's output file is polled for the
            // new ticket number.
            Until(() => app.Printed.Contains("Ticket: " + citation.cit_ticket_number), "the printer printed the ticket");
            // The trailing space keeps a plate that merely starts with BIKE-7 from matching.
            Assert.Contains("Plate: BIKE-7 ", app.Printed);
        }

        [Fact]
        public void PaidParkersAndPermittedVehicles_ListTheServersData_AndACitationStartsFromOne()
        {
            OpenSearch();
            Tap("button: Permitted Vehicles");
            // Permitted rows read plate | state | permit; paid rows further down read plate |
            // state | space.
            Phone.WaitFor("PRM100 | CA | A-1001");
            Assert.Contains("PRM200 | AZ | A-1002", Phone.Screen());
            Tap("button: Close");

            Tap("button: Paid parkers");
            string paid = Phone.WaitFor("ABC123 | CA | 101");
            Assert.Contains("7XYZ842 | CA | 102", paid);
            // OLD555's session has ended, so it must not be listed.
            Assert.DoesNotContain("OLD555", paid);
            Tap("ABC123 |");
            Tap("button: Issue Citation");
            // Issuing from the paid list goes back to Search with the plate already filled in.
            Assert.Contains("\"Plate number.\": ABC123", Phone.WaitFor("==== Search"));
            Choose("States", "California");
            Tap("button: Search");
            Phone.WaitFor("Permit Information");
            Tap("button: Issue Citation");

            Phone.WaitFor("==== Issue Citation");
            Assert.True(Shows("ABC123"), Phone.Screen());
        }

        [Fact]
        public async Task IssueCitation_WithNoZoneChosen_ThroughFiveStepsWithPhotos_IsStoredAndPrinted()
        {
            // as at start: "No Zone" until the officer chooses a zone
            await AppContainer.Container.Resolve<ILookupService>().LoadLookups();
            Open("Search");
            Assert.True(Shows("No Zone"), Phone.Screen());
            // With inZoneA false the search runs on the page just opened, with no zone chosen.
            SearchPlate("PRM200", "Arizona", inZoneA: false);
            Tap("button: Issue Citation");
            Phone.WaitFor("==== Issue Citation");
            Tap("button: Continue");
            // a comment chosen, then the step left (which clears it), is not saved
            Choose("Public Comments", "Meter showed expired");
            Tap("button: Cancel");
            Tap("button: Continue");
            Choose("Add Violation", "Parked in fire lane");
            Tap("button: Continue");
            Choose("Locations", "Street parking");
            Tap("button: Continue");
            TakeBothPhotos();
            Tap("button: Continue");
            // The summary step must list the plate, the violation and the location before the
            // citation is issued.
            Assert.True(Shows("PRM200") && Shows("Parked in fire lane") && Shows("Street parking"), Phone.Screen());
            Tap("button: Issue Citation");
            // Issuing returns to the vehicle's details.
            Phone.WaitFor("Permit Information");

            var citation = Assert.Single(await app.Rows<Citations>(), c => c.cit_veh_license_plate == "PRM200");
            Assert.Equal(103, citation.cit_vio_id);
            // A null public comment shows that the comment cleared by Cancel was not saved.
            Assert.Null(citation.cit_comment_public);
            // the permit shown on the vehicle step is linked
            Assert.Equal(Guid.Parse("b968ab08-d0c7-41e6-a4d0-774542e2b5b7"), citation.cit_per_uid);
            // The details list gains a row for the new ticket once it is stored.
            Until(() => Phone.Screen().Contains(citation.cit_ticket_number + " |"), "the vehicle's details list the new citation");
            // the photos are kept as the read's images
            Until(() => app.Rows<LPR_Image>().Result.Count(i => i.read_uid == citation.cit_veh_read_uid && i.image_data.Length > 0) == 2, "both photos stored");
            Until(() => app.Printed.Contains("Ticket: " + citation.cit_ticket_number), "the printer printed the ticket");
            Assert.Contains("Parked in fire lane", app.Printed);
        }

        [Fact]
        public async Task ApplySticker_StoresTheNotification()
        {
            SearchPlate("ABC123", "California");
            // sync is held off while the screen is open, and on again once it is closed
            Tap("button: Apply sticker");
            Tap("button: Cancel");
            // Cancel must turn sync back on.
            Assert.True(AppContainer.Container.Resolve<ISyncService>().CanSync);
            Tap("button: Apply sticker");
            Pick("picker \"Notification type\"", 1);
            Tap("button: Apply sticker");
            Phone.WaitFor(AppResources.StickerAppliedMessage);

            var sticker = Assert.Single(await app.Rows<Sticker_Notification>(), s => s.stn_license_plate == "ABC123");
            // The stored sticker must point to the id the chosen notification type gives it.
            Assert.Equal(Guid.Parse("67e439eb-b57a-4432-ba89-e0c0336fa87e"), sticker.st_uid);
        }

        [Fact]
        public async Task MotorAssist_WithSignature_IsStored_AndFinishingUpdatesIt()
        {
            SearchPlate("PRM100", "California");
            Tap("button: Motor Assist");
            Phone.WaitFor("MOTOR ASSIST");
            Tap("button: Continue");
            Tap("button: Continue");
            // Leaving the customer step with no type chosen shows the required-type error.
            Assert.True(Shows(AppResources.RequiredCustomerTypeError), Phone.Screen());
            Pick("picker \"Customer type", 2);
            Set("entry \"First name", "Pat");
            Set("entry \"Last name", "Moss");
            Set("entry \"PelsaZa Primary ID", "P12345");
            Tap("image button: signature.png");
            // Two strokes separated by ';', each a list of x,y points.
            Set("entry \"strokes", "1,1 5,5; 2,8 9,3");
            Set("entry \"Signers name", "Pat Moss");
            Tap("button: Save");
            Tap("button: Continue");
            // back on the customer step, no error is left from the first try
            Tap("button: Cancel");
            Assert.False(Shows(AppResources.RequiredCustomerTypeError), Phone.Screen());
            Tap("button: Continue");
            Pick("picker \"Service", 1);
            Pick("picker \"Location", 1);
            Tap("button: Continue");
            Tap("button: Save");
            // Saving goes on to the screen that finishes the assist, and the assist is stored as
            // active at that point.
            Phone.WaitFor("Finish motor assist");

            var mapp = Assert.Single(await app.Rows<MAPP>(), m => m.mapp_Last == "Moss");
            Assert.True(mapp.mapp_Is_Active);
            Assert.Equal(Guid.Parse("9a433521-b0de-42f4-b080-742f24724066"), mapp.mapp_Type_UID);
            // The signature is stored in its own table, keyed by the assist's id.
            Assert.Contains(await app.Rows<MAPP_Signatures>(), s => s.mapp_uid == mapp.mapp_UID && s.mapp_signature.Length > 0);

            Pick("picker \"Outcome\"", 0);
            Set("entry \"Invoice.\"", "INV-9");
            Tap("button: Complete");
            Phone.WaitFor("Permit Information");
            // Rows are read again to see the update made by Complete.
            mapp = (await app.Rows<MAPP>()).Single(m => m.mapp_UID == mapp.mapp_UID);
            Assert.False(mapp.mapp_Is_Active);
            Assert.Equal("INV-9", mapp.mapp_Invoice_Number);
            // The outcome picked above is stored as the assist's activity id.
            Assert.Equal(Guid.Parse("dc1befb1-bcc5-44ba-b950-5d5baf4cf3f1"), mapp.mapp_act_uid);
        }

        [Fact]
        public async Task Assistance_ListsTheActiveAssists_AndFinishesOne()
        {
            Open("Assistance");
            // Waits for the list to load before tapping a row.
            Phone.WaitFor("MA5678 AZ");
            Tap("MA1234 CA");
            Pick("picker \"Outcome\"", 2);
            Tap("button: Save");
            Until(() => !Phone.Screen().Contains("MA1234 CA"), "the finished assist leaves the list");

            // The finished assist stays in the database, marked inactive, though it leaves the
            // list.
            var mapp = (await app.Rows<MAPP>()).Single(m => m.mapp_Plate == "MA1234");
            Assert.False(mapp.mapp_Is_Active);
            Assert.Equal(Guid.Parse("8510641b-ab09-4aaa-8a59-c58d20aa0aff"), mapp.mapp_act_uid);
        }

        [Fact]
        public void Complaint_WithItsDatePicker_ReachesTheServersOutbox()
        {
            // The outbox belongs to the shared server, so the test counts from the size it has
            // now.
            int sent = app.ServerData.Outbox.Count;
            Open("COMPLAINT");
            // The date label starts empty; tapping it opens the date and time picker.
            Tap("label: ");
            Set("date:", "2026-12-10");
            Set("time:", "00:00");
            Tap("button: OK");
            Assert.Contains("label: 2026-12-10 00:00", Phone.Screen());
            Tap("button: Continue");
            Set("entry \"Name.\"", "Robin Hale");
            Tap("button: Continue");
            Set("editor \"Incident summary.\"", "Blocked in at Lot 1");
            Tap("button: Continue");
            Tap("button: Save");
            Phone.WaitFor(AppResources.ComplaintSavedMessage);

            // Exactly one new mail must be added by this complaint.
            Assert.Equal(sent + 1, app.ServerData.Outbox.Count);
            Assert.Equal("Complaint", app.ServerData.Outbox.Last().Subject);
        }

        [Fact]
        public async Task History_AddsABootTowActivity()
        {
            Open("History");
            // Selects BOOT22's row so that the activity is added to it.
            Tap("BOOT22 |");
            Tap("button: Add an activity");
            Pick("picker \"Activity\"", 1);
            Set("editor \"Comment.\"", "Owner paid");
            Tap("button: Add activity");
            Phone.WaitFor(AppResources.ActivityAddedMessage);

            // Picked out by its comment, since other rows may exist; both ids must match BOOT22's
            // record and the chosen activity type.
            var activity = Assert.Single(await app.Rows<Boot_Tow_Activity>(), a => a.bta_gen_comment == "Owner paid");
            Assert.Equal(Guid.Parse("ec6fce6a-877a-459b-a361-197a11a36839"), activity.bt_uid);
            Assert.Equal(Guid.Parse("95e121ed-c043-4283-b68b-c9463bd96c62"), activity.btat_uid);
        }

        [Fact]
        public void History_AssignsASpace_FromTheServer()
        {
            // Selects a row, opens the space screen, picks a lot by its list index and confirms.
            static void AssignSpace(string row, int lot)
            {
                Tap(row);
                Tap("button: Assign space");
                Pick("picker \"Lots\"", lot);
                Tap("button: Assign Space");
            }

            Open("History");
            // South Impound's one space goes to BOOT22; TOW111 is refused there and stays open
            AssignSpace("BOOT22 |", 1);
            Until(() => Phone.CurrentPage is History, "the space screen closes");
            AssignSpace("TOW111 |", 1);
            // The refusal shows an error that must be closed before the space screen goes away.
            Phone.WaitFor(AppResources.TowSpaceSetError);
            Tap("button: Close");
            Until(() => Phone.CurrentPage is History, "the space screen closes after a refusal");

            // Lot 0 gives BOOT22 a new space, which must replace South Impound's in the History
            // row.
            AssignSpace("BOOT22 |", 0);

            Until(() => Phone.CurrentPage is History, "the space screen closes");
            // The row is matched line by line, so the plate and the space must be on the same
            // line.
            Until(() => Phone.Screen().Split('\n').Any(l => l.Contains("BOOT22 |") && l.Contains("| N-02")), "History shows the space");
        }

        [Fact]
        public void TitleBar_CountsTheSharedPermitHits_AndListsThem()
        {
            OpenSearch();
            // The title bar count appears once the shared permit hits poll has run; there are two
            // hits.
            Phone.WaitFor("tap: 2");
            Tap("tap: 2");

            string hits = Phone.WaitFor("==== Shared Permits");
            // Hit rows read permit | plate | state | zone.
            Assert.Contains("B-2001 | SHR001 | CA | Zone B", hits);
            Assert.Contains("B-2001 | SHR002 | CA | Zone B", hits);
        }

        [Fact]
        public void Mistakes_ShowTheirErrors_EmptyFieldsAndNoSelection()
        {
            Open("History");
            // With no row selected, Assign space asks for one to be selected.
            Tap("button: Assign space");
            Phone.WaitFor(AppResources.SelectTowMessage);
            Open("Assistance");
            Tap("MA5678 AZ");
            Tap("button: Save");
            // Saving with no outcome chosen shows the required-outcome error.
            Assert.True(Shows(AppResources.RequiredOutcomeError), Phone.Screen());

            OpenSearch();
            Pick("picker \"Search type\"", 1);
            // After switching the type away and back, the plate entry is empty, so Search reports
            // the missing plate.
            Pick("picker \"Search type\"", 0);
            Tap("button: Search");
            Assert.True(Shows(AppResources.RequiredPlateError), Phone.Screen());

            SearchPlate("PRM100", "California");
            Tap("button: Issue Citation");
            Phone.WaitFor("==== Issue Citation");
            Tap("button: Continue");
            Tap("button: Continue");
            // Leaving the violation step with none added shows the required-violation error.
            Assert.True(Shows(AppResources.RequiredViolationError), Phone.Screen());

            SearchPlate("PRM100", "California");
            Tap("button: Motor Assist");
            Phone.WaitFor("MOTOR ASSIST");
            Tap("button: Continue");
            Tap("button: Continue");
            // Leaving the customer step with its fields empty shows, among others, the
            // required-first-name error.
            Assert.True(Shows(AppResources.RequiredFirstNameError), Phone.Screen());
        }
    }
}
