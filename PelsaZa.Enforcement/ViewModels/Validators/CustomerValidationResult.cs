namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The motor assist customer step's result: customer type, names, primary id and the signature.
    /// </summary>
    public class CustomerValidationResult
    {
        public bool IsValid { get; set; }

        public bool InvalidCustomerType { get; set; }

        public bool InvalidFirstName { get; set; }

        public bool InvalidLastName { get; set; }

        public bool InvalidPrimaryId { get; set; }

        public bool InvalidSignature { get; set; }
    }
}
