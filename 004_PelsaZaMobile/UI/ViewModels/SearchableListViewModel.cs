using System;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Mobile.UI.ViewModels
{
    /// <summary>
    /// The shared list screen: lists the items of ListType, filters them as the officer types and
    /// hands the chosen item (or, with MultiSelect, the chosen items) to ItemSelected.
    /// </summary>
    public class SearchableListViewModel : ViewModelBase<SearchableListViewModel>, IViewModel
    {
        public INavigation Navigation { get; set; }

        public SearchableListType ListType { get; private set; }

        /// <summary>
        /// Called with the chosen SearchableListItem as sender, or with an
        /// ObservableCollection&lt;SearchableListItem&gt; of the chosen items when MultiSelect.
        /// </summary>
        public EventHandler ItemSelected { get; private set; }

        public bool MultiSelect { get; private set; }

        /// <summary>
        /// Called by PageFactory before the page is shown.
        /// </summary>
        public virtual void Initialize(SearchableListType listType, EventHandler itemSelected, bool multiSelect)
        {
            ListType = listType;
            ItemSelected = itemSelected;
            MultiSelect = multiSelect;
        }
    }
}
