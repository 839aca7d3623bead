using System;

namespace PelsaZa.Mobile.UI.ViewModels
{
    /// <summary>
    /// One entry of the searchable list: its int Id or its Guid (which one depends on the list)
    /// and the text shown.
    /// </summary>
    public class SearchableListItem
    {
        public int Id { get; set; }
        public Guid Guid { get; set; }
        public string Description { get; set; }
    }
}
