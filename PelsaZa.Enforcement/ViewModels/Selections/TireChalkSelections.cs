namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The entries of a tire chalk, as ITireChalkValidator takes them. It has no members.
    /// </summary>
    public class TireChalkSelections
    {
    }
}
