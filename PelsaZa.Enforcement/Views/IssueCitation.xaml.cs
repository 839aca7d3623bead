/*
 * Ties the view model's citation messages to alerts only while the page is on screen. Each
 * subscription names the bound view model as its source, so messages from other
 * IssueCitationViewModel instances are ignored. Appearing subscribes and disappearing removes the
 * handlers.
 */
using PelsaZa.Enforcement.ViewModels;
using PelsaZa.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of IssueCitationViewModel: the five steps. It answers its view model's
    /// "CancelIssueCitation" (confirm, then close) and "VehiclePlateMismatch" (alert).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IssueCitation : ContentPage
    {
        public IssueCitation()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing first keeps one handler per message if OnAppearing runs twice without
            // OnDisappearing between, so a message never raises two alerts.
            Unsubscribe();
            // BindingContext is read at each appearance, so a view model set after construction is
            // still the one filtered on.
            IssueCitationViewModel viewModel = BindingContext as IssueCitationViewModel;
            MessagingCenter.Subscribe<IssueCitationViewModel>(this, "CancelIssueCitation", async sender =>
            {
                bool cancel = await DisplayAlert(AppResources.CancelCitationTitle, AppResources.CancelCitationText,
                    AppResources.YesButtonText, AppResources.NoButtonText);
                if (cancel)
                {
                    // Only a Yes answer pops the page; No leaves the citation open with its
                    // entries.
                    await Navigation.PopAsync();
                }
            }, viewModel);
            MessagingCenter.Subscribe<IssueCitationViewModel>(this, "VehiclePlateMismatch", async sender =>
            {
                await DisplayAlert(AppResources.PlateMismatchTitle, AppResources.PlateMismatchText, AppResources.OkButtonText);
            }, viewModel);
        }

        protected override void OnDisappearing()
        {
            // Without this, a page covered by another screen would keep showing these alerts.
            Unsubscribe();
            base.OnDisappearing();
        }

        void Unsubscribe()
        {
            MessagingCenter.Unsubscribe<IssueCitationViewModel>(this, "CancelIssueCitation");
            MessagingCenter.Unsubscribe<IssueCitationViewModel>(this, "VehiclePlateMismatch");
        }
    }
}
