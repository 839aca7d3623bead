/*
 * Walks the motor-assist screen through the vehicle, customer and service steps. It checks the
 * errors each failing step shows and that completeness is reached only after the last step. The
 * signature does not come from a property: it reaches the screen as a MessagingCenter message, the
 * way the signature pad would send it.
 */
using System.IO;
using PelsaZa.Data.Model;
using PelsaZa.Enforcement.ViewModels;
using PelsaZa.Mobile.Services;
using Xamarin.Forms;
using Xunit;

namespace PelsaZa.Enforcement.Tests
{
    public class MotorAssistStepTests
    {
        static MotorAssistViewModel NewScreen()
        {
            var state = new MotorAssistState(new MotorAssistValidator());
            return new MotorAssistViewModel(state, new ApplicationInfo(), new FakeMAPPData(), new FakeCustomerData(),
                null, new FakeNotifications());
        }

        [Fact]
        public void StepsValidateInTurn_TheSignatureArrivesFromThePad_CompleteAfterTheLast()
        {
            var vm = NewScreen();
            vm.SelectedVehicleType = new Veh_Type_Ref();
            vm.ToggleCustomerCommand.Execute(null);
            Assert.True(vm.ShowVehicle && !vm.ShowCustomer);
            // With only a type picked, the make and model are flagged as missing while the type
            // error stays hidden.
            Assert.True(vm.VehicleMakeErrorIsVisible && vm.VehicleModelErrorIsVisible && !vm.VehicleTypeErrorIsVisible);

            vm.SelectedVehicleMake = new Veh_Make_Ref();
            vm.SelectedVehicleModel = new Veh_Model_Ref();
            vm.SelectedVehicleColor = new Veh_Color_Ref();
            vm.SelectedVehicleStyle = new Veh_Style_Ref();
            vm.ToggleCustomerCommand.Execute(null);
            Assert.True(vm.ShowCustomer && !vm.VehicleMakeErrorIsVisible);

            vm.SelectedSubclassification = new Customer_Subclassification();
            vm.FirstName = "Ann";
            vm.LastName = "Lee";
            vm.PrimaryId = "P100";
            vm.ToggleMotorAssistCommand.Execute(null);
            // The names and the ID pass, but there is no signature or signer yet, so the screen
            // stays on the customer step.
            Assert.True(vm.ShowCustomer && vm.SignatureInfoErrorIsVisible && !vm.FirstNameErrorIsVisible);

            vm.SignersName = "Ann Lee";
            // Sends a capture message holding one byte under the SaveSignature name, as the pad's
            // save would. The screen takes the signature from this message.
            MessagingCenter.Send<ICaptureSignatureMessage>(
                new CaptureSignatureMessage { Signature = new MemoryStream(new byte[] { 1 }) }, "SaveSignature");
            vm.ToggleMotorAssistCommand.Execute(null);
            Assert.True(vm.ShowMotorAssist && !vm.SignatureInfoErrorIsVisible);

            vm.ToggleCompleteCommand.Execute(null);
            Assert.True(vm.ShowMotorAssist && vm.ServiceErrorIsVisible && vm.LocationErrorIsVisible);
            vm.SelectedService = new MAPP_Type();
            vm.SelectedLocation = new Lots();
            vm.ToggleCompleteCommand.Execute(null);
            Assert.True(vm.ShowComplete && vm.MotorAssistComplete);

            // Cancelling the service step clears it, goes back to the customer and is no longer complete.
            vm.CancelCompleteStepCommand.Execute(null);
            // Cancelling the finish step returns to the service step. The next cancel clears the
            // service and goes back to the customer step.
            vm.CancelMotorAssistStepCommand.Execute(null);
            Assert.True(vm.ShowCustomer && !vm.MotorAssistComplete && vm.SelectedService == null);
        }
    }
}
