/*
 * Lists the parking status entries for the current restriction zone, sorted by number, in a screen
 * that closes by popping the modal stack. The constructor captures the zone name once and starts
 * the first load, and Refresh repeats the same load. Issuing a citation needs a selected entry:
 * its number is published through MessagingCenter and the modal is then closed, so the actual
 * search happens in whichever subscriber receives that message.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Acr.UserDialogs;
    using PelsaZa.Data.Mobile.Repository.DataAccess;
    using PelsaZa.Mobile.Localization;
    using PelsaZa.Mobile.Services;
    using PelsaZa.Mobile.UI.ViewModels;
    using SimpleMvvmToolkit.Express;
    using PelsaZa.API.Client;
    using System.Windows.Input;
    using Xamarin.Forms;
    using System.Globalization;

    public class PaidParkersViewModel : ViewModelBase<PaidParkersViewModel>, IViewModel
    {
        private readonly IPermissionDataAccessWeb _permissionDataAccessWeb;
        private readonly INotificationService _notificationService;
        private readonly string _currentZone;
        /// <summary>
        /// Starts as an empty list so ParkerCount and bindings see zero entries, not null, before
        /// the first load completes.
        /// </summary>
        private List<ParkingStatusInfo> _paidParkers = new List<ParkingStatusInfo>();
        private bool _isBusy;
        private bool _isRefreshing;
        private ParkingStatusInfo _selectedPaidParker;
        private ICommand _hidePaidParkersCommand;
        private ICommand _refreshCommand;
        private ICommand _issueCitationCommand;

        public PaidParkersViewModel(ApplicationInfo applicationInfo,
                                    IPermissionDataAccessWeb permissionDataAccessWeb,
                                    INotificationService notificationService)
        {
            _permissionDataAccessWeb = permissionDataAccessWeb;
            _notificationService = notificationService;
            // The zone name is copied here once, so later changes to the application's current
            // zone do not affect this instance; both the load and ParkerCount use this copy.
            _currentZone = applicationInfo.CurrentRestrictionZone.pr_name;

            _hidePaidParkersCommand = new Command(HidePaidParkers);
            _refreshCommand = new Command(Refresh);
            _issueCitationCommand = new Command(IssueCitation);
            // The task is not awaited, so the constructor returns before data arrives and
            // PaidParkers is replaced when the call completes.
            GetPaidParkers();
        }

        /// <summary>
        /// Must be set by the page before the hide or citation commands run, since both close the
        /// modal through it.
        /// </summary>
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

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                NotifyPropertyChanged(m => m.IsRefreshing);
            }
        }

        public List<ParkingStatusInfo> PaidParkers
        {
            get { return _paidParkers; }
            set
            {
                _paidParkers = value;
                NotifyPropertyChanged(m => m.PaidParkers);
                // ParkerCount has no backing field, so raising its change here is what makes the
                // view re-read the count and a fresh timestamp after each load.
                NotifyPropertyChanged(m => m.ParkerCount);
            }
        }

        public ParkingStatusInfo SelectedPaidParker
        {
            get { return _selectedPaidParker; }
            set
            {
                _selectedPaidParker = value;
                NotifyPropertyChanged(m => m.SelectedPaidParker);
            }
        }

        /// <summary>
        /// Computed on every read: 12 entries in zone A read at 14:05:09 give "12 A parkers since
        /// 02:05:09 PM", with the invariant culture fixing the AM/PM marker.
        /// </summary>
        public string ParkerCount => GetParkerCount();
        public ICommand HidePaidParkersCommand => _hidePaidParkersCommand;
        public ICommand RefreshCommand => _refreshCommand;
        public ICommand IssueCitationCommand => _issueCitationCommand;

        private void HidePaidParkers()
        {
            // Ignores a repeat call while the flag is set, and the pop is only attempted when a
            // modal is open, so with none open nothing happens.
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            if (Navigation.ModalStack.Count > 0)
            {
                Navigation.PopModalAsync();
            }
            IsBusy = false;
        }

        private string GetParkerCount()
        {
            var count = PaidParkers.Count;
            var zone = _currentZone;
            var time = DateTime.Now.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture);

            return $"{count} {zone} parkers since {time}";
        }

        /// <summary>
        /// async void because Command takes a plain action; IsRefreshing stays true until the new
        /// list has been assigned.
        /// </summary>
        private async void Refresh()
        {
            IsRefreshing = true;
            await GetPaidParkers();
            IsRefreshing = false;
        }

        private async Task GetPaidParkers()
        {
            UserDialogs.Instance.ShowLoading(AppResources.LoadingMessage);
            var paidparkers = await _permissionDataAccessWeb.GetParkingStatusInfoFromZone(_currentZone);
            // Ascending order by Number keeps the list order the same across refreshes; the
            // property setter raises change for both the list and ParkerCount.
            PaidParkers = paidparkers.OrderBy(x => x.Number).ToList();
            UserDialogs.Instance.HideLoading();
        }

        private void IssueCitation()
        {
            // Without a selection, only a toast is shown and the modal stays open.
            if (SelectedPaidParker == null)
            {
                _notificationService.DisplayToast(AppResources.SelectPaidParkerMessage);
                return;
            }
            // Subscribers must listen for ISearchPaidParkerMessage under the key
            // "SearchPaidParker"; only the selected number is sent, and the modal closes right
            // after.
            MessagingCenter.Send<ISearchPaidParkerMessage>(new SearchPaidParkerMessage { Number = SelectedPaidParker.Number }, "SearchPaidParker");
            HidePaidParkers();
        }

    }
}
