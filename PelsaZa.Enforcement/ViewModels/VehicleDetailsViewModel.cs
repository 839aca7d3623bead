using System.Windows.Input;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.Factories;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The vehicle found by a search, offering a citation, a sticker and a motor assist. The
    /// vehicle arrives on "LoadVehicleDetails" from SearchViewModel. Each offer opens its screen
    /// and then hands it the vehicle, because MessagingCenter delivers only to subscribers that
    /// exist when it sends.
    /// </summary>
    public class VehicleDetailsViewModel : ViewModelBase<VehicleDetailsViewModel>, IViewModel
    {
        VehicleInfo _vehicle;

        public VehicleDetailsViewModel()
        {
            IssueCitationCommand = new Command(IssueCitation);
            ApplyStickerCommand = new Command(ApplySticker);
            MotorAssistCommand = new Command(MotorAssist);

            MessagingCenter.Subscribe<SearchViewModel, VehicleInfo>(this, "LoadVehicleDetails", (sender, args) =>
            {
                Vehicle = args;
            });
        }

        public INavigation Navigation { get; set; }

        public VehicleInfo Vehicle
        {
            get { return _vehicle; }

            set
            {
                _vehicle = value;
                NotifyPropertyChanged(m => m.Vehicle);
            }
        }

        public ICommand IssueCitationCommand { get; private set; }
        public ICommand ApplyStickerCommand { get; private set; }
        public ICommand MotorAssistCommand { get; private set; }

        async void IssueCitation()
        {
            await Navigation.PushAsync(PageFactory.CreatePage(typeof(IssueCitationViewModel)));
            MessagingCenter.Send(this, "LoadCitationVehicleDetails", Vehicle);
        }

        /// <summary>
        /// The sticker screen closes itself as a modal. A vehicle that already has a sticker on
        /// record gets only its sticker type replaced there, so the officer is told to apply the
        /// same sticker.
        /// </summary>
        async void ApplySticker()
        {
            await Navigation.PushModalAsync(PageFactory.CreatePage(typeof(ApplyStickerViewModel)));
            MessagingCenter.Send(this, "LoadVehicleDetails", new ApplyStickerMessage
            {
                Vehicle = Vehicle,
                Message = Vehicle.CurrentNotification != null ? AppResources.ApplyCorrectStickerMessage : null
            });
        }

        async void MotorAssist()
        {
            await Navigation.PushAsync(PageFactory.CreatePage(typeof(MotorAssistViewModel)));
            MessagingCenter.Send(this, "LoadVehicleDetails", Vehicle);
        }
    }
}
