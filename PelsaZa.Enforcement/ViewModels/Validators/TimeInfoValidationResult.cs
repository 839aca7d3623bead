namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The tire chalk time step's result, as ITireChalkValidator names it. It has no members.
    /// </summary>
    public class TimeInfoValidationResult
    {
    }
}
