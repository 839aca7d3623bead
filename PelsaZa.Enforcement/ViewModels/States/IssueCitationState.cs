using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The citation screen's steps. Moving on with validation checks the current step and sends
    /// its result (sender IssueCitationState): "VehicleValidationResult",
    /// "CitationValidationResult", "LocationValidationResult" or "ImageValidationResult". A valid
    /// step opens the target before its result is sent, so the screen reads the new visibility;
    /// an invalid one stays. When every step has passed, CitationComplete turns true and
    /// "CompleteStateChanged" is sent.
    /// </summary>
    public class IssueCitationState
    {
        public enum ScreenState
        {
            Vehicle,
            Citation,
            Location,
            Images,
            Complete
        }

        private readonly IIssueCitationValidator _validator;

        public IssueCitationState(IIssueCitationValidator validator)
        {
            _validator = validator;
        }

        public ScreenState CurrentState { get; private set; } = ScreenState.Vehicle;

        public bool CitationComplete { get; private set; }

        /// <summary>
        /// Without validate (the cancel-step commands) the state only moves; going back forgets
        /// that the steps from the target on had passed, as they are open for change again.
        /// </summary>
        public void SetState(ScreenState target, IssueCitationSelections selections, bool validate = false)
        {
            bool wasComplete = CitationComplete;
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
                case ScreenState.Citation:
                    CitationValidationResult citationResult = _validator.ValidateCitation(selections);
                    Move(citationResult.IsValid, target);
                    MessagingCenter.Send(this, "CitationValidationResult", citationResult);
                    break;
                case ScreenState.Location:
                    LocationValidationResult locationResult = _validator.ValidateLocation(selections);
                    // A location that needs vehicle details the vehicle lacks sends the officer
                    // back to the vehicle step.
                    if (locationResult.InvalidVehicle)
                    {
                        Move(true, ScreenState.Vehicle);
                    }
                    else
                    {
                        Move(locationResult.IsValid, target);
                    }
                    MessagingCenter.Send(this, "LocationValidationResult", locationResult);
                    break;
                case ScreenState.Images:
                    ImageValidationResult imageResult = _validator.ValidateImages(selections);
                    Move(imageResult.IsValid, target);
                    MessagingCenter.Send(this, "ImageValidationResult", imageResult);
                    break;
                default:
                    // The complete step has nothing to check.
                    Move(true, target);
                    break;
            }
            if (CitationComplete != wasComplete)
            {
                MessagingCenter.Send(this, "CompleteStateChanged");
            }
        }

        public IssueCitationVisibility GetVisibility()
        {
            return new IssueCitationVisibility
            {
                VehicleExpanded = CurrentState == ScreenState.Vehicle,
                CitationExpanded = CurrentState == ScreenState.Citation,
                LocationExpanded = CurrentState == ScreenState.Location,
                ImagesExpanded = CurrentState == ScreenState.Images,
                CompleteExpanded = CurrentState == ScreenState.Complete
            };
        }

        private void Move(bool open, ScreenState target)
        {
            if (open)
            {
                CurrentState = target;
            }
            CitationComplete = _validator.ValidationComplete;
        }

        private void Forget(ScreenState from)
        {
            if (from <= ScreenState.Vehicle)
            {
                _validator.InvalidateVehicle();
            }
            if (from <= ScreenState.Citation)
            {
                _validator.InvalidateCitation();
            }
            if (from <= ScreenState.Location)
            {
                _validator.InvalidateLocation();
            }
            if (from <= ScreenState.Images)
            {
                _validator.InvalidateImages();
            }
        }
    }
}
