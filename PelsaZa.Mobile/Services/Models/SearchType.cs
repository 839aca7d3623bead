namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// A way to search, as offered on the search screen.
    /// </summary>
    public class SearchType
    {
        public enum SearchTypes
        {
            Plate,
            Permit,
            Space,
            NonParking
        }

        public string Name { get; set; }
        public SearchTypes Type { get; set; }
    }
}
