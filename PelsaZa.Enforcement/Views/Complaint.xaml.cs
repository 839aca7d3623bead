using System;
using PelsaZa.Enforcement.ViewModels;
using PelsaZa.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The complaint form. On its first appearance it sends "ResetUI" so the view model starts a
    /// fresh complaint (incident date now, first step open); later appearances, such as the return
    /// from the date picker, keep the entries. While shown it confirms the view model's
    /// "CancelComplaint" and then closes.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Complaint : ContentPage
    {
        bool _started;

        public Complaint()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            MessagingCenter.Subscribe<ComplaintViewModel>(this, "CancelComplaint", async (sender) =>
            {
                bool cancel = await DisplayAlert(AppResources.CancelComplaintTitle, AppResources.CancelComplaintText,
                    AppResources.YesButtonText, AppResources.NoButtonText);
                if (cancel)
                    await Navigation.PopAsync();
            }, BindingContext as ComplaintViewModel);

            if (!_started)
            {
                _started = true;
                MessagingCenter.Send(this, "ResetUI");
            }
        }

        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<ComplaintViewModel>(this, "CancelComplaint");
            base.OnDisappearing();
        }
    }
}
