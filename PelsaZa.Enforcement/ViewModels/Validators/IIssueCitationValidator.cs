/*
 * Contract for validating citation selections in four sections (vehicle, citation, location and
 * images). Each section returns its own result type and has its own Invalidate method, and
 * ValidationComplete is exposed read-only.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    public interface IIssueCitationValidator
    {
        bool ValidationComplete { get; }
        VehicleValidationResult ValidateVehicle(IssueCitationSelections selections);
        CitationValidationResult ValidateCitation(IssueCitationSelections selections);
        LocationValidationResult ValidateLocation(IssueCitationSelections selections);
        ImageValidationResult ValidateImages(IssueCitationSelections selections);

        void InvalidateVehicle();
        void InvalidateCitation();
        void InvalidateLocation();
        void InvalidateImages();
    }
}
