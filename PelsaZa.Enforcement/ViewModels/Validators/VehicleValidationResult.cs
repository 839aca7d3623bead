namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The vehicle step's result. IsValid is set by the validator, apart from the Invalid* flags.
    /// </summary>
    public class VehicleValidationResult
    {
        public bool IsValid { get; set; }

        public bool InvalidType { get; set; }

        public bool InvalidVehicleMake { get; set; }

        public bool InvalidVehicleModel { get; set; }

        public bool InvalidVehicleColor { get; set; }

        public bool InvalidVehicleStyle { get; set; }
    }
}
