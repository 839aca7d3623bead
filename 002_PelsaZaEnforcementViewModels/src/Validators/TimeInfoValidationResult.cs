namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The tire chalk time step's result, as ITireChalkValidator names it. No screen here validates
    /// a chalk, so it holds nothing yet.
    /// </summary>
    public class TimeInfoValidationResult
    {
    }
}
