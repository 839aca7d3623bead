using System;

namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// An officer location with its notes.
    /// </summary>
    public class LocationNotes
    {
        public Guid LocationUid { get; set; }
        public string DisplayName { get; set; }
        public string Notes { get; set; }
        public int DefaultStateId { get; set; }
    }
}
