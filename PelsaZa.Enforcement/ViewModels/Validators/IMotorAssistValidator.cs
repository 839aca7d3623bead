/*
 * Contract for validating motor assist selections in three sections (vehicle, customer and motor
 * assist). Each section has its own result type and Invalidate method, with a read-only completion
 * flag.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    public interface IMotorAssistValidator
    {
        bool ValidationComplete { get; }
        VehicleValidationResult ValidateVehicle(MotorAssistSelections selections);
        CustomerValidationResult ValidateCustomer(MotorAssistSelections selections);
        MotorAssistValidationResult ValidateMotorAssist(MotorAssistSelections selections);

        void InvalidateVehicle();
        void InvalidateCustomer();        
        void InvalidateMotorAssist();
    }
}
