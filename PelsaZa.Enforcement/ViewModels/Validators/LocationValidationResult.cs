namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The location step's result. InvalidVehicle is set when the chosen location requires a
    /// vehicle make, colour or style that is missing; the step then goes back to the vehicle.
    /// </summary>
    public class LocationValidationResult : ILocationRequiredVehicleResult
    {
        public bool IsValid { get; set; }

        public bool InvalidVehicle { get; set; }

        public bool InvalidVehicleMake { get; set; }

        public bool InvalidVehicleColor { get; set; }

        public bool InvalidVehicleStyle { get; set; }

        public bool InvalidLocation { get; set; }

        public bool InvalidBlockNumber { get; set; }
    }
}
