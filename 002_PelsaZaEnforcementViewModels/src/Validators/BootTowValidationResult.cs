namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The boot/tow step's result, as IBootTowValidator names it. No screen here validates a
    /// boot/tow, so it holds nothing yet.
    /// </summary>
    public class BootTowValidationResult
    {
    }
}
