using PelsaZa.Mobile.UI.ViewModels;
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
        SearchableListType ListType { get; set; }
    }

    public class ClosingSearchableListMessage : IClosingSearchableListMessage
    {
        public SearchableListType ListType { get; set; }
    }
}
