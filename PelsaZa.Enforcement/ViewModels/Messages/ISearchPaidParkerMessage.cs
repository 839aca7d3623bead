namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Sent on "SearchPaidParker" when the officer picks a paid parker or permitted vehicle; the
    /// search screen searches for its Number.
    /// </summary>
    public interface ISearchPaidParkerMessage
    {
        string Number { get; set; }
    }

    public class SearchPaidParkerMessage : ISearchPaidParkerMessage
    {
        public string Number { get; set; }
    }
}
