/*
 * Records, for each motor assist step, whether its last validation passed. Each Validate method
 * sets per-field Invalid flags from the selections, sets IsValid only when none of them is raised,
 * stores that verdict in the step's field and returns the result. The fields start false, so
 * ValidationComplete is false until every step has been validated and passed. An Invalidate call
 * or a later failed validation makes it false again.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Checks the motor assist steps. Each Validate method records whether its step passed, and
    /// the matching Invalidate method forgets it; ValidationComplete is true while all three
    /// passed.
    /// </summary>
    public class MotorAssistValidator : IMotorAssistValidator
    {
        /// <summary>
        /// Set only by ValidateVehicle and InvalidateVehicle, so a failed revalidation clears it
        /// just as InvalidateVehicle does.
        /// </summary>
        private bool _vehicleValid;
        private bool _customerValid;
        private bool _motorAssistValid;

        /// <summary>
        /// Worked out on each read: with vehicle and customer passed but the service step not yet
        /// validated, this is false.
        /// </summary>
        public bool ValidationComplete => _vehicleValid && _customerValid && _motorAssistValid;

        /// <summary>
        /// The assisted vehicle is recorded in full: type, make, model, colour and style.
        /// </summary>
        public VehicleValidationResult ValidateVehicle(MotorAssistSelections selections)
        {
            VehicleValidationResult result = new VehicleValidationResult
            {
                InvalidType = selections.VehicleType == null,
                InvalidVehicleMake = selections.VehicleMake == null,
                InvalidVehicleModel = selections.VehicleModel == null,
                InvalidVehicleColor = selections.VehicleColor == null,
                InvalidVehicleStyle = selections.VehicleStyle == null
            };
            // Example: every field chosen except the colour gives InvalidVehicleColor true, so
            // IsValid and _vehicleValid are false.
            result.IsValid = !result.InvalidType && !result.InvalidVehicleMake && !result.InvalidVehicleModel
                && !result.InvalidVehicleColor && !result.InvalidVehicleStyle;
            _vehicleValid = result.IsValid;
            return result;
        }

        /// <summary>
        /// The signature counts as given when one was captured together with the signer's name.
        /// </summary>
        public CustomerValidationResult ValidateCustomer(MotorAssistSelections selections)
        {
            CustomerValidationResult result = new CustomerValidationResult
            {
                InvalidCustomerType = selections.CustomerSubclassification == null,
                InvalidFirstName = string.IsNullOrWhiteSpace(selections.FirstName),
                InvalidLastName = string.IsNullOrWhiteSpace(selections.LastName),
                InvalidPrimaryId = string.IsNullOrWhiteSpace(selections.PrimaryId),
                InvalidSignature = selections.Signature == null || string.IsNullOrEmpty(selections.SignersName)
            };
            // Names and the primary id fail when blank or whitespace, while the signer's name is
            // checked with IsNullOrEmpty, so a name of spaces passes.
            result.IsValid = !result.InvalidCustomerType && !result.InvalidFirstName && !result.InvalidLastName
                && !result.InvalidPrimaryId && !result.InvalidSignature;
            _customerValid = result.IsValid;
            return result;
        }

        public MotorAssistValidationResult ValidateMotorAssist(MotorAssistSelections selections)
        {
            MotorAssistValidationResult result = new MotorAssistValidationResult
            {
                InvalidService = selections.Service == null,
                InvalidLocation = selections.Location == null
            };
            result.IsValid = !result.InvalidService && !result.InvalidLocation;
            _motorAssistValid = result.IsValid;
            return result;
        }

        /// <summary>
        /// Clears only this step's field and leaves the other steps' verdicts as they were.
        /// </summary>
        public void InvalidateVehicle()
        {
            _vehicleValid = false;
        }

        public void InvalidateCustomer()
        {
            _customerValid = false;
        }

        public void InvalidateMotorAssist()
        {
            _motorAssistValid = false;
        }
    }
}
