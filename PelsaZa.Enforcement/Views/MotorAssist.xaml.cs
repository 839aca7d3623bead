using PelsaZa.Enforcement.ViewModels;
using PelsaZa.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The motor assist form with its signature pad. While shown it answers the view model's
    /// "CaptureSignature" with "SaveSignature" carrying the drawn image (null when nothing was
    /// drawn), and confirms "CancelMotorAssist" before closing.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MotorAssist : ContentPage
    {
        public MotorAssist()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            MessagingCenter.Subscribe<ICaptureSignatureMessage>(this, "CaptureSignature", async (sender) =>
            {
                var signature = await signaturePad.GetImageStreamAsync();
                MessagingCenter.Send<ICaptureSignatureMessage>(new CaptureSignatureMessage { Signature = signature }, "SaveSignature");
            });

            MessagingCenter.Subscribe<MotorAssistViewModel>(this, "CancelMotorAssist", async (sender) =>
            {
                bool cancel = await DisplayAlert(AppResources.CancelMotorAssistTitle, AppResources.CancelMotorAssistText,
                    AppResources.YesButtonText, AppResources.NoButtonText);
                if (cancel)
                    await Navigation.PopAsync();
            }, BindingContext as MotorAssistViewModel);
        }

        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<ICaptureSignatureMessage>(this, "CaptureSignature");
            MessagingCenter.Unsubscribe<MotorAssistViewModel>(this, "CancelMotorAssist");
            base.OnDisappearing();
        }
    }
}
