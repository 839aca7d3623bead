/*
 * Lets the user choose a boot/tow lot and assigns a space in it for a boot/tow record through the
 * remote API. The record arrives from HistoryViewModel as an IAssignSpaceMessage on the
 * "AssignSpace" key. After a successful call, the same message object, with Space filled from the
 * response, is sent back on that key with this view model as sender, and the modal is closed. The
 * lot list is loaded once, fire-and-forget, from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using PelsaZa.Data.Mobile.Model;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    public class AssignSpaceViewModel : ViewModelBase<AssignSpaceViewModel>, IViewModel
    {
        readonly IBootTowDataAccess _bootTowDataAccess;
        readonly IAPIManager _apiManager;
        readonly INotificationService _notificationService;

        bool _isBusy;
        List<Boot_Tow_Lots> _lots;
        Boot_Tow_Lots _selectedLot;
        IAssignSpaceMessage _assignSpaceMessage;

        ICommand _hideAssignSpaceCommand;
        ICommand _assignSpaceCommand;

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

        public List<Boot_Tow_Lots> BootTowLots
        {
            get { return _lots; }

            set
            {
                _lots = value;
                NotifyPropertyChanged(m => m.BootTowLots);
                // HasNoBootTowLots is computed from the list, so its notification has to be raised
                // here too or the view would not refresh it.
                NotifyPropertyChanged(m => m.HasNoBootTowLots);
            }
        }

        public Boot_Tow_Lots SelectedLot
        {
            get { return _selectedLot; }

            set
            {
                _selectedLot = value;
                NotifyPropertyChanged(m => m.SelectedLot);
            }
        }

        public bool HasNoBootTowLots
        {
            get
            {
                var hasNoLots = true;

                // A null list, as before GetLots completes, counts the same as an empty one.
                if (BootTowLots != null && BootTowLots.Count > 0)
                {
                    hasNoLots = false;
                }

                return hasNoLots;
            }
        }

        public ICommand HideAssignSpaceCommand { get { return _hideAssignSpaceCommand; } }

        public ICommand AssignSpaceCommand { get { return _assignSpaceCommand; } }

        public AssignSpaceViewModel(IBootTowDataAccess bootTowDataAccess, IAPIManager apiManager, INotificationService notificationService)
        {
            _bootTowDataAccess = bootTowDataAccess;
            _apiManager = apiManager;
            _notificationService = notificationService;

            _hideAssignSpaceCommand = new Command(HideAssignSpace);
            _assignSpaceCommand = new Command(AssignSpace);

            GetLots();

            // Keeps only the latest message. AssignSpace reads BootTowUid from it and writes Space
            // back into it.
            MessagingCenter.Subscribe<HistoryViewModel, IAssignSpaceMessage>(this, "AssignSpace", (sender, args) =>
            {
                _assignSpaceMessage = args;
            }, null);
        }

        async void GetLots()
        {
            BootTowLots = await _bootTowDataAccess.GetBootTowLots();
        }

        void HideAssignSpace()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            if (Navigation.ModalStack.Count > 0)
            {
                // Not awaited; IsBusy is cleared right after the pop starts.
                Navigation.PopModalAsync();
            }

            IsBusy = false;
        }

        async void AssignSpace()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            // With no lot selected, the tap does nothing beyond toggling IsBusy.
            if (SelectedLot != null)
            {
                try
                {
                    // If no AssignSpace message has arrived yet, _assignSpaceMessage is null and
                    // the call throws into the catch below.
                    var response = await _apiManager.API.BootTow.SetSpaceAssignmentsWithHttpMessagesAsync(_assignSpaceMessage.BootTowUid, SelectedLot.btl_uid);
                    _assignSpaceMessage.Space = response.Body.BtrSpace;

                    // Reuses the "AssignSpace" key, but subscriptions match on sender type, so the
                    // constructor's handler for HistoryViewModel senders does not receive this.
                    MessagingCenter.Send(this, "AssignSpace", _assignSpaceMessage);

                    // IsBusy must be cleared first: HideAssignSpace returns at once while it is
                    // true, and the modal would stay open.
                    IsBusy = false;
                    HideAssignSpace();
                }
                catch (Exception)
                {
                    // A refused or failed call (a full lot, no network) leaves the window open.
                    _notificationService.DisplayToast(AppResources.TowSpaceSetError);
                }
            }

            IsBusy = false;
        }
    }
}
