/*
 * Shape of a vehicle result that also covers location: an overall IsValid flag plus one settable
 * flag per invalid field.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    public interface ILocationRequiredVehicleResult
    {
        bool IsValid { get; set; }
        bool InvalidVehicleMake { get; set; }
        bool InvalidVehicleColor { get; set; }
        bool InvalidVehicleStyle { get; set; }
        bool InvalidLocation { get; set; }
    }
}
