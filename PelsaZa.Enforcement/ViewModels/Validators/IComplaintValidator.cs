/*
 * Contract for validating a complaint's contact selections, with an Invalidate method and a
 * completion flag.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    public interface IComplaintValidator
    {
        bool ValidationComplete { get; }

        ContactValidationResult ValidateContact(ComplaintSelections selections);

        void InvalidateContact();
    }
}
