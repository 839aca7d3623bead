namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The entries of a tire chalk, as ITireChalkValidator takes them. No screen here records a
    /// chalk, so nothing is held yet.
    /// </summary>
    public class TireChalkSelections
    {
    }
}
