/*
 * Lets the user pick a sticker type for a vehicle and saves it as a sticker notification through
 * the vehicle data access layer. The constructor starts loading the sticker types and turns sync
 * off. It also subscribes for the vehicle and message that VehicleDetailsViewModel sends, so that
 * message has to arrive before ApplySticker runs. ApplySticker either builds a new notification or
 * updates the vehicle's current one, saves it, announces CheckNextSticker and closes the modal.
 * IsBusy keeps either command from running while one is already in progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using PelsaZa.API.Client;
using PelsaZa.Data.Mobile.Model;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    public class ApplyStickerViewModel : ViewModelBase<ApplyStickerViewModel>, IViewModel
    {
        readonly IVehicleDataAccess _vehicleDataAccess;
        readonly ApplicationInfo _applicationInfo;
        readonly INotificationService _notificationService;
        readonly ISyncService _syncService;
        readonly ILogger _logger;

        bool _isBusy;
        List<Sticker_Type_Ref> _stickers;
        Sticker_Type_Ref _selectedSticker;
        string _stickerMessage;

        public INavigation Navigation { get; set; }

        public bool IsBusy
        {
            get { return _isBusy; }

            set
            {
                _isBusy = value;
                NotifyPropertyChanged(m => m.IsBusy);
            }
        }

        /// <summary>
        /// A plain auto-property: unlike the other bound properties, assigning it raises no change
        /// notification.
        /// </summary>
        public VehicleInfo Vehicle { get; set; }

        public List<Sticker_Type_Ref> Stickers
        {
            get { return _stickers; }

            set
            {
                _stickers = value;
                NotifyPropertyChanged(m => m.Stickers);
            }
        }

        public Sticker_Type_Ref SelectedSticker
        {
            get { return _selectedSticker; }

            set
            {
                _selectedSticker = value;
                NotifyPropertyChanged(m => m.SelectedSticker);
            }
        }

        public string StickerMessage
        {
            get { return _stickerMessage; }

            set
            {
                _stickerMessage = value;
                NotifyPropertyChanged(m => m.StickerMessage);
            }
        }

        public ICommand HideApplyStickerCommand { get; private set; }
        public ICommand ApplyStickerCommand { get; private set; }

        public ApplyStickerViewModel(IVehicleDataAccess vehicleDataAccess, ApplicationInfo applicationInfo, 
                                     INotificationService notificationService, ISyncService syncService, 
                                     ILoggingManager loggingManager)
        {
            _vehicleDataAccess = vehicleDataAccess;
            _applicationInfo = applicationInfo;
            _notificationService = notificationService;
            _syncService = syncService;
            _logger = loggingManager.GetLogger(typeof(ApplyStickerViewModel).Name);

            HideApplyStickerCommand = new Command(HideApplySticker);
            ApplyStickerCommand = new Command(ApplySticker);

            // Sync is held off while this screen is open. It is turned back on when the screen
            // is closed with its hide command, and in the finally block of ApplySticker, whether
            // the save succeeds, fails or throws.
            _syncService.CanSync = false;

            // Fire-and-forget: the constructor returns before the list arrives, and Stickers
            // raises its change notification once the await completes.
            GetStickers();

            // Only senders of type VehicleDetailsViewModel on the "LoadVehicleDetails" key are
            // handled. Each message overwrites Vehicle and StickerMessage, so the latest one wins.
            MessagingCenter.Subscribe<VehicleDetailsViewModel, ApplyStickerMessage>(this, "LoadVehicleDetails", (sender, args) =>
            {
                Vehicle = args.Vehicle;
                StickerMessage = args.Message;
            }, null);
        }

        async void GetStickers()
        {
            Stickers = await _vehicleDataAccess.GetStickerTypes();
        }

        void HideApplySticker()
        {
            // Ignores a tap while a close or a save is still in progress.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            if (Navigation.ModalStack.Count > 0)
            {
                // The pop is not awaited, so sync is re-enabled and IsBusy cleared before the
                // modal has finished closing. With no modal on the stack the screen stays, but
                // sync is still turned back on.
                Navigation.PopModalAsync();
            }

            _syncService.CanSync = true;
            IsBusy = false;
        }

        async void ApplySticker()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            Sticker_Notification stickerNotification = null;

            try
            {
                // With no existing notification, a new one is built for the signed-in personnel,
                // stamped with local time and a fresh Guid. Otherwise the current notification is
                // reused and only its sticker type changes. A missing Vehicle or SelectedSticker
                // throws here and ends in the catch below.
                if (Vehicle.CurrentNotification == null)
                {
                    stickerNotification = new Sticker_Notification
                    {
                        psnl_id = _applicationInfo.Personnel.psnl_id,
                        st_uid = SelectedSticker.st_uid,
                        stn_applied_date = DateTime.Now,
                        stn_license_plate = Vehicle.Plate,
                        stn_state_id = Vehicle.State_Id,
                        stn_uid = Guid.NewGuid(),
                        veh_uid = Vehicle.Veh_uid
                    };

                    // Both null and Guid.Empty count as an unknown vehicle, which is saved with
                    // veh_uid null rather than an empty Guid.
                    if (Vehicle.Veh_uid == null || Vehicle.Veh_uid == Guid.Empty)
                    {
                        stickerNotification.veh_uid = null;
                    }

                    // A non-empty Hit_uid replaces the generated id. For example, Hit_uid =
                    // Guid.Empty keeps the Guid.NewGuid() value.
                    if (Vehicle.Hit_uid != Guid.Empty)
                    {
                        stickerNotification.stn_uid = Vehicle.Hit_uid;
                    }
                }
                else
                {
                    stickerNotification = Vehicle.CurrentNotification;
                    stickerNotification.st_uid = SelectedSticker.st_uid;
                }

                // These checks run on both paths, so a reused CurrentNotification also has an
                // empty vehicle id cleared and takes its stn_uid from a non-empty Hit_uid.
                if (Vehicle.Veh_uid != null && Vehicle.Veh_uid == Guid.Empty)
                {
                    stickerNotification.veh_uid = null;
                }

                if (Vehicle.Hit_uid != Guid.Empty)
                {
                    stickerNotification.stn_uid = Vehicle.Hit_uid;
                }

                var updateResult = await _vehicleDataAccess.ApplySticker(stickerNotification);

                if (updateResult)
                {
                    // Sent before the modal is popped, so subscribers are told while this screen
                    // is still on the stack.
                    MessagingCenter.Send(this, "CheckNextSticker");

                    if (Navigation.ModalStack.Count > 0)
                    {
                        await Navigation.PopModalAsync();
                    }

                    _notificationService.DisplayToast(AppResources.StickerAppliedMessage);
                }
                else
                {
                    _notificationService.DisplayToast(AppResources.ApplyStickerError);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the null cases above, is logged under the method name
                // and shows the same toast as a false save result.
                _logger.Error(ex, nameof(ApplySticker));

                _notificationService.DisplayToast(AppResources.ApplyStickerError);
            }
            finally
            {
                _syncService.CanSync = true;
                IsBusy = false;
            }
        }
    }
}
