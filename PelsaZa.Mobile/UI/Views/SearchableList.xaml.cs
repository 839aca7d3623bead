using PelsaZa.Mobile.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Mobile.UI.Views
{
    /// <summary>
    /// The page of SearchableListViewModel: a filter box, the items, and (multi-select) the chosen
    /// items with a button returning them.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchableList : ContentPage
    {
        public SearchableList()
        {
            InitializeComponent();
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            list.SelectedItem = null;
            ((SearchableListViewModel)BindingContext).SelectItemCommand.Execute(e.Item);
        }

        /// <summary>
        /// The back key closes the list through its view model, so the closing is announced.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ((SearchableListViewModel)BindingContext).CancelCommand.Execute(null);
            return true;
        }
    }
}
