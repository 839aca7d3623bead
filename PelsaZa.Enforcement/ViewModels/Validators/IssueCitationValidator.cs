using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Checks the citation steps. Each Validate method records whether its step passed, and the
    /// matching Invalidate method forgets it; ValidationComplete is true while all four passed.
    /// </summary>
    public class IssueCitationValidator : IIssueCitationValidator
    {
        private readonly ISettingsService _settingsService;
        private bool _vehicleValid;
        private bool _citationValid;
        private bool _locationValid;
        private bool _imagesValid;

        public IssueCitationValidator(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public bool ValidationComplete => _vehicleValid && _citationValid && _locationValid && _imagesValid;

        /// <summary>
        /// Only the vehicle type is required here; make, colour and style are checked with the
        /// location, which decides whether they are needed.
        /// </summary>
        public VehicleValidationResult ValidateVehicle(IssueCitationSelections selections)
        {
            VehicleValidationResult result = new VehicleValidationResult
            {
                InvalidType = selections.VehicleType == null
            };
            result.IsValid = !result.InvalidType;
            _vehicleValid = result.IsValid;
            return result;
        }

        public CitationValidationResult ValidateCitation(IssueCitationSelections selections)
        {
            CitationValidationResult result = new CitationValidationResult
            {
                InvalidViolation = selections.Violations == null || selections.Violations.Count == 0
            };
            result.IsValid = !result.InvalidViolation;
            _citationValid = result.IsValid;
            return result;
        }

        /// <summary>
        /// A location is required, and a block number when the RequireBlockNumber setting is on.
        /// The chosen location may require the vehicle's make, colour or style; when one of those
        /// is missing the vehicle step is no longer valid either.
        /// </summary>
        public LocationValidationResult ValidateLocation(IssueCitationSelections selections)
        {
            LocationValidationResult result = new LocationValidationResult
            {
                InvalidLocation = selections.Location == null,
                InvalidBlockNumber = _settingsService.GetSetting<bool>("RequireBlockNumber")
                    && string.IsNullOrWhiteSpace(selections.BlockNumber)
            };
            if (selections.Location != null)
            {
                result.InvalidVehicleMake = selections.Location.cit_loc_require_vehicle_make && selections.VehicleMake == null;
                result.InvalidVehicleColor = selections.Location.cit_loc_require_vehicle_color && selections.VehicleColor == null;
                result.InvalidVehicleStyle = selections.Location.cit_loc_require_vehicle_style && selections.VehicleStyle == null;
            }
            result.InvalidVehicle = result.InvalidVehicleMake || result.InvalidVehicleColor || result.InvalidVehicleStyle;
            result.IsValid = !result.InvalidVehicle && !result.InvalidLocation && !result.InvalidBlockNumber;
            if (result.InvalidVehicle)
            {
                _vehicleValid = false;
            }
            _locationValid = result.IsValid;
            return result;
        }

        public ImageValidationResult ValidateImages(IssueCitationSelections selections)
        {
            ImageValidationResult result = new ImageValidationResult
            {
                InvalidContextImage = IsEmpty(selections.ContextImage),
                InvalidPlateImage = IsEmpty(selections.PlateImage)
            };
            result.IsValid = !result.InvalidContextImage && !result.InvalidPlateImage;
            _imagesValid = result.IsValid;
            return result;
        }

        public void InvalidateVehicle()
        {
            _vehicleValid = false;
        }

        public void InvalidateCitation()
        {
            _citationValid = false;
        }

        public void InvalidateLocation()
        {
            _locationValid = false;
        }

        public void InvalidateImages()
        {
            _imagesValid = false;
        }

        private static bool IsEmpty(DatabaseImage image)
        {
            return image == null || image.ImageBytes == null || image.ImageBytes.Length == 0;
        }
    }
}
