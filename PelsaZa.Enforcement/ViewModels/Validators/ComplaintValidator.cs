/*
 * Checks the complaint contact step and remembers the outcome: ValidateContact sets the flag that
 * ValidationComplete reports, and InvalidateContact clears it when ComplaintState sends the
 * officer back.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Checks the complaint's contact step: the contact name is required.
    /// </summary>
    public class ComplaintValidator : IComplaintValidator
    {
        private bool _contactValid;

        public bool ValidationComplete => _contactValid;

        public ContactValidationResult ValidateContact(ComplaintSelections selections)
        {
            ContactValidationResult result = new ContactValidationResult
            {
                InvalidContactName = string.IsNullOrWhiteSpace(selections.ContactName)
            };
            // A name of only spaces, such as "  ", counts as missing, so IsValid is false.
            result.IsValid = !result.InvalidContactName;
            _contactValid = result.IsValid;
            return result;
        }

        public void InvalidateContact()
        {
            _contactValid = false;
        }
    }
}
