using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.ViewModels;

namespace PelsaZa.Mobile.Services.Interfaces
{
    /// <summary>
    /// "SetDefaultState": the state to preselect on the search screen (0 for the default state).
    /// </summary>
    public interface ISetDefaultStateMessage
    {
        int StateId { get; set; }
    }

    public class SetDefaultStateMessage : ISetDefaultStateMessage
    {
        public int StateId { get; set; }
    }

    /// <summary>
    /// "ShowLocationSelect": opens the searchable list of the officer's locations.
    /// </summary>
    public interface IShowLocationSelectionMessage
    {
        SearchableListType ListType { get; set; }
    }

    public class ShowLocationSelectionMessage : IShowLocationSelectionMessage
    {
        public SearchableListType ListType { get; set; }
    }

    /// <summary>
    /// "LoadLocationNotes": the notes of the chosen location, for the notes screen.
    /// </summary>
    public interface ILoadLocationNotesMessage
    {
        LocationNotes Location { get; set; }
    }

    public class LoadLocationNotesMessage : ILoadLocationNotesMessage
    {
        public LocationNotes Location { get; set; }
    }

    /// <summary>
    /// "ShowLocationNotes": opens the notes screen and hands it Message.
    /// </summary>
    public interface IShowLocationNotesMessage
    {
        ILoadLocationNotesMessage Message { get; set; }
    }

    public class ShowLocationNotesMessage : IShowLocationNotesMessage
    {
        public ILoadLocationNotesMessage Message { get; set; }
    }

    /// <summary>
    /// "ShowZoneSelect": opens the zone list on the search screen.
    /// </summary>
    public interface IShowZoneSelectionMessage
    {
    }

    public class ShowZoneSelectionMessage : IShowZoneSelectionMessage
    {
    }
}
