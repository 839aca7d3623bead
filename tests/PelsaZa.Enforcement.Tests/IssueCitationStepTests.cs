/*
 * Runs the citation screen through vehicle, citation, location and photos, then the finish step,
 * and asserts which panel is open, which error flags show and which step icon each step has. Every
 * test builds its own screen with an empty vehicle and two images that hold no bytes, so a step
 * passes only on the selections that test sets. The last test listens on MessagingCenter to prove
 * that stepping back sends no validation result.
 */
using System.Collections.Generic;
using PelsaZa.Data.Model;
using PelsaZa.Enforcement.ViewModels;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.Services.Models;
using Xamarin.Forms;
using Xunit;

namespace PelsaZa.Enforcement.Tests
{
    /// <summary>
    /// The citation steps as the screen drives them: header taps validate, cancel-step commands
    /// go back.
    /// </summary>
    public class IssueCitationStepTests
    {
        /// <summary>
        /// The validator and the screen share one settings object, and the state wraps that same
        /// validator, so the screen and the validator judge completeness the same way.
        /// </summary>
        static IssueCitationViewModel NewScreen()
        {
            var settings = new FakeSettings();
            var validator = new IssueCitationValidator(settings);
            var vm = new IssueCitationViewModel(new ApplicationInfo(), null, new FakeLogging(), new FakeNotifications(),
                validator, new IssueCitationState(validator), null, null, null, null, null, null, null, null,
                settings, null, null, null, null);
            // The vehicle and both images are set before any step runs. Images with no bytes still
            // count as missing, as the photos step shows later.
            vm.Vehicle = new VehicleInfo();
            vm.SetContextImage(new DatabaseImage());
            vm.SetPlateImage(new DatabaseImage());
            return vm;
        }

        [Fact]
        public void FailingStepStaysWithItsErrors_PassingStepOpensTheNext_CompleteAfterTheLast()
        {
            var vm = NewScreen();
            vm.ToggleCitationCommand.Execute(null);
            // A failing vehicle step keeps the vehicle panel open and leaves the citation panel
            // closed.
            Assert.True(vm.ShowVehicle && !vm.ShowCitation);
            Assert.True(vm.VehicleTypeErrorIsVisible);
            Assert.Equal("invalid.png", vm.VehicleStepIcon);

            vm.SelectedVehicleType = new Veh_Type_Ref();
            vm.ToggleCitationCommand.Execute(null);
            Assert.True(vm.ShowCitation && !vm.ShowVehicle && !vm.VehicleTypeErrorIsVisible);
            Assert.Equal("valid.png", vm.VehicleStepIcon);

            vm.ToggleLocationCommand.Execute(null);
            Assert.True(vm.ShowCitation && vm.ViolationErrorIsVisible);
            vm.SelectedViolations = new List<Cit_Violation_Codes_Ref> { new Cit_Violation_Codes_Ref() };
            vm.ToggleLocationCommand.Execute(null);
            Assert.True(vm.ShowLocation && !vm.ViolationErrorIsVisible);

            vm.TogglePhotosCommand.Execute(null);
            Assert.True(vm.ShowLocation && vm.LocationErrorIsVisible);
            vm.SelectedLocation = new Cit_Location_Ref();
            vm.TogglePhotosCommand.Execute(null);
            Assert.True(vm.ShowPhotos);

            // Only the context image has bytes now, so the photos step fails on the plate image
            // alone.
            vm.SetContextImage(new DatabaseImage { ImageBytes = new byte[] { 1 } });
            vm.ToggleCompleteCommand.Execute(null);
            Assert.True(vm.ShowPhotos && vm.PlateImageErrorIsVisible && !vm.ContextImageErrorIsVisible);
            Assert.False(vm.CitationComplete);
            vm.SetPlateImage(new DatabaseImage { ImageBytes = new byte[] { 2 } });
            vm.ToggleCompleteCommand.Execute(null);
            Assert.True(vm.ShowComplete && !vm.ShowPhotos);
            Assert.True(vm.CitationComplete);

            // Going back from the finish step leaves the citation incomplete until the photos pass again.
            vm.CancelCompleteStepCommand.Execute(null);
            Assert.True(vm.ShowPhotos && !vm.CitationComplete);
        }

        [Fact]
        public void LocationNeedingTheVehicleMake_SendsTheOfficerBackToTheVehicle()
        {
            var vm = NewScreen();
            vm.SelectedVehicleType = new Veh_Type_Ref();
            vm.ToggleCitationCommand.Execute(null);
            vm.SelectedViolations = new List<Cit_Violation_Codes_Ref> { new Cit_Violation_Codes_Ref() };
            vm.ToggleLocationCommand.Execute(null);
            // This location demands the vehicle make, and the vehicle so far has only a type.
            // Validating the location therefore sends the screen back to the vehicle step with
            // just the make error, not the color error.
            vm.SelectedLocation = new Cit_Location_Ref { cit_loc_require_vehicle_make = true };
            vm.TogglePhotosCommand.Execute(null);

            Assert.True(vm.ShowVehicle && !vm.ShowLocation);
            Assert.True(vm.VehicleMakeErrorIsVisible && !vm.VehicleColorErrorIsVisible);
            Assert.Equal("invalid.png", vm.VehicleStepIcon);
        }

        [Fact]
        public void CancelStep_MovesBackWithoutValidating()
        {
            var vm = NewScreen();
            var results = new List<string>();
            var listener = new object();
            // Listens under the name the state sends its citation results on, so any validation
            // that runs during the back step would add an entry.
            MessagingCenter.Subscribe<IssueCitationState, CitationValidationResult>(listener, "CitationValidationResult",
                (sender, args) => results.Add("citation"));
            vm.SelectedVehicleType = new Veh_Type_Ref();
            vm.ToggleCitationCommand.Execute(null);

            vm.CancelCitationStepCommand.Execute(null);
            // Unsubscribes before the asserts, so a failing assert cannot leave the listener
            // attached for later tests.
            MessagingCenter.Unsubscribe<IssueCitationState, CitationValidationResult>(listener, "CitationValidationResult");
            Assert.True(vm.ShowVehicle && !vm.ShowCitation);
            Assert.Empty(results);
            // After stepping back, the citation step shows its plain numbered icon, not a valid or
            // invalid one.
            Assert.Equal("step2.png", vm.CitationStepIcon);
        }
    }
}
