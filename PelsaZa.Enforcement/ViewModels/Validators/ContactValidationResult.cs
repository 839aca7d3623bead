namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The complaint contact step's result: the contact name is required.
    /// </summary>
    public class ContactValidationResult
    {
        public bool IsValid { get; set; }

        public bool InvalidContactName { get; set; }
    }
}
