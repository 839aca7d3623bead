namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The boot/tow step's result, as IBootTowValidator names it. It has no members.
    /// </summary>
    public class BootTowValidationResult
    {
    }
}
