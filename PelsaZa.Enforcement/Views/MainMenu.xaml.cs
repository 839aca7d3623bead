using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The app's first page: the top-level screens (Search, History, Assistance, Complaint).
    /// </summary>
    public partial class MainMenu : ContentPage
    {
        /// <summary>
        /// The view model of the screen each entry opens, by the entry's CommandParameter.
        /// </summary>
        static readonly Dictionary<string, Type> Screens = new Dictionary<string, Type>
        {
            { "Search", typeof(ViewModels.SearchViewModel) },
            { "History", typeof(ViewModels.HistoryViewModel) },
            { "Assistance", typeof(ViewModels.AssistanceViewModel) },
            { "Complaint", typeof(ViewModels.ComplaintViewModel) },
        };

        public MainMenu()
        {
            InitializeComponent();
        }

        async void OpenScreen(object sender, EventArgs e)
        {
            if (!Screens.TryGetValue((string)((Button)sender).CommandParameter, out Type viewModelType))
                return;
            await Navigation.PushAsync(PelsaZa.Mobile.UI.Factories.PageFactory.CreatePage(viewModelType));
        }
    }
}
