namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// An officer location with its notes.
    /// </summary>
    public class LocationNotes
    {
        public string DisplayName { get; set; }
        public string Notes { get; set; }
    }
}
