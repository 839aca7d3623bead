using Xamarin.Forms;

namespace PelsaZa.Mobile.Services.Interfaces
{
    /// <summary>
    /// "NavigateToPage": a page for the search screen to push.
    /// </summary>
    public interface INavigateToPageMessage
    {
        Page Page { get; set; }
        bool IsModal { get; set; }
    }

    /// <summary>
    /// "SearchableListClosing": the searchable list page is closing.
    /// </summary>
    public interface IClosingSearchableListMessage
    {
    }

    public class ClosingSearchableListMessage : IClosingSearchableListMessage
    {
    }
}
