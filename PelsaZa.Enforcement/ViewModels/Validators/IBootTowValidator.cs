/*
 * Contract for validating boot/tow selections in three sections (vehicle, boot/tow and customer),
 * each with its own result type and Invalidate method, plus a read-only completion flag.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    public interface IBootTowValidator
    {
        bool ValidationComplete { get; }
        VehicleValidationResult ValidateVehicle(BootTowSelections selections);
        BootTowValidationResult ValidateBootTow(BootTowSelections selections);
        CustomerValidationResult ValidateCustomer(BootTowSelections selections);

        void InvalidateVehicle();
        void InvalidateBootTow();
        void InvalidateCustomer();
    }
}
