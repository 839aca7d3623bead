namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The motor assist service step's result: a service and a location are required.
    /// </summary>
    public class MotorAssistValidationResult
    {
        public bool IsValid { get; set; }

        public bool InvalidService { get; set; }

        public bool InvalidLocation { get; set; }
    }
}
