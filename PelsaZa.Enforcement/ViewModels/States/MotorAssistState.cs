using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The motor assist screen's steps. Moving on with validation checks the current step and
    /// sends its result (sender MotorAssistState): "VehicleValidationResult",
    /// "CustomerValidationResult" or "MotorAssistValidationResult". A valid step opens the target
    /// before its result is sent; an invalid one stays. When every step has passed,
    /// MotorAssistComplete turns true and "CompleteStateChanged" is sent.
    /// </summary>
    public class MotorAssistState
    {
        public enum ScreenState
        {
            Vehicle,
            Customer,
            MotorAssist,
            Complete
        }

        private readonly IMotorAssistValidator _validator;

        public MotorAssistState(IMotorAssistValidator validator)
        {
            _validator = validator;
        }

        public ScreenState CurrentState { get; private set; } = ScreenState.Vehicle;

        public bool MotorAssistComplete { get; private set; }

        /// <summary>
        /// Without validate (the cancel-step commands) the state only moves; going back forgets
        /// that the steps from the target on had passed.
        /// </summary>
        public void SetState(ScreenState target, MotorAssistSelections selections, bool validate = false)
        {
            bool wasComplete = MotorAssistComplete;
            if (!validate)
            {
                if (target < CurrentState)
                {
                    Forget(target);
                }
                Move(true, target);
                return;
            }
            switch (CurrentState)
            {
                case ScreenState.Vehicle:
                    VehicleValidationResult vehicleResult = _validator.ValidateVehicle(selections);
                    Move(vehicleResult.IsValid, target);
                    MessagingCenter.Send(this, "VehicleValidationResult", vehicleResult);
                    break;
                case ScreenState.Customer:
                    CustomerValidationResult customerResult = _validator.ValidateCustomer(selections);
                    Move(customerResult.IsValid, target);
                    MessagingCenter.Send(this, "CustomerValidationResult", customerResult);
                    break;
                case ScreenState.MotorAssist:
                    MotorAssistValidationResult motorAssistResult = _validator.ValidateMotorAssist(selections);
                    Move(motorAssistResult.IsValid, target);
                    MessagingCenter.Send(this, "MotorAssistValidationResult", motorAssistResult);
                    break;
                default:
                    Move(true, target);
                    break;
            }
            if (MotorAssistComplete != wasComplete)
            {
                MessagingCenter.Send(this, "CompleteStateChanged");
            }
        }

        public MotorAssistVisibility GetVisibility()
        {
            return new MotorAssistVisibility
            {
                VehicleExpanded = CurrentState == ScreenState.Vehicle,
                CustomerExpanded = CurrentState == ScreenState.Customer,
                MotorAssistExpanded = CurrentState == ScreenState.MotorAssist,
                CompleteExpanded = CurrentState == ScreenState.Complete
            };
        }

        private void Move(bool open, ScreenState target)
        {
            if (open)
            {
                CurrentState = target;
            }
            MotorAssistComplete = _validator.ValidationComplete;
        }

        private void Forget(ScreenState from)
        {
            if (from <= ScreenState.Vehicle)
            {
                _validator.InvalidateVehicle();
            }
            if (from <= ScreenState.Customer)
            {
                _validator.InvalidateCustomer();
            }
            if (from <= ScreenState.MotorAssist)
            {
                _validator.InvalidateMotorAssist();
            }
        }
    }
}
