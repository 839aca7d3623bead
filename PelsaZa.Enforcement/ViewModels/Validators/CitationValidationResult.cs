namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The violation step's result: at least one violation must be chosen.
    /// </summary>
    public class CitationValidationResult
    {
        public bool IsValid { get; set; }

        public bool InvalidViolation { get; set; }
    }
}
