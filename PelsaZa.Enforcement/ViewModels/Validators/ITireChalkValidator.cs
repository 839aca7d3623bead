/*
 * Contract for validating tire chalk selections in three sections (vehicle, time info and images),
 * each with its own result type and Invalidate method, plus a read-only completion flag.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    public interface ITireChalkValidator
    {
        bool ValidationComplete { get; }
        VehicleValidationResult ValidateVehicle(TireChalkSelections selections);
        TimeInfoValidationResult ValidateTimeInfo(TireChalkSelections selections);
        ImageValidationResult ValidateImages(TireChalkSelections selections);

        void InvalidateVehicle();
        void InvalidateTimeInfo();
        void InvalidateImages();
    }
}
