/*
 * Lists the vehicles permitted in the current restriction zone, sorted by number, and lets the
 * user pass one to the citation search. It follows the same flow as the paid parkers screen: the
 * zone name is captured at construction, the first load starts there, and Refresh repeats it.
 * Issuing a citation needs a selection, publishes its number, then closes the modal.
 */
namespace PelsaZa.Enforcement.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using Acr.UserDialogs;
    using PelsaZa.Data.Mobile.Repository.DataAccess;
    using PelsaZa.Mobile.Localization;
    using PelsaZa.Mobile.Services;
    using PelsaZa.Mobile.UI.ViewModels;
    using SimpleMvvmToolkit.Express;
    using PelsaZa.API.Client;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class PermittedVehiclesViewModel : ViewModelBase<PermittedVehiclesViewModel>, IViewModel
    {
        private readonly IPermissionDataAccessWeb _permissionDataAccessWeb;
        private readonly INotificationService _notificationService;
        private readonly string _currentZone;
        private List<ParkingStatusInfo> _permittedVehicles = new List<ParkingStatusInfo>();
        private bool _isBusy;
        private ParkingStatusInfo _selectedPermittedVehicle;
        private bool _isRefreshing;
        private ICommand _hidePermittedVehiclesCommand;
        private ICommand _refreshCommand;
        private ICommand _issueCitationCommand;

        public PermittedVehiclesViewModel(    IPermissionDataAccessWeb permissionDataAccessWeb,
                                              ApplicationInfo applicationInfo,
                                              INotificationService notificationService)
        {
            _permissionDataAccessWeb = permissionDataAccessWeb;
            _notificationService = notificationService;
            // Captured once; Title and every reload use this copy, so a later zone change in the
            // application is not seen here.
            _currentZone = applicationInfo.CurrentRestrictionZone.pr_name;

            _hidePermittedVehiclesCommand = new Command(HidePermittedVehicles);
            _refreshCommand = new Command(Refresh);
            _issueCitationCommand = new Command(IssueCitation);
            // Not awaited, so PermittedVehicles stays the initial empty list until the call
            // completes.
            GetPermittedVehicles();
        }

        /// <summary>
        /// Must be assigned by the page before the hide or citation commands run, because both pop
        /// the modal through it.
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

        /// <summary>
        /// Built on each read, so zone B gives "Permitted vehicles for B"; it raises no change
        /// notification because the zone cannot change after construction.
        /// </summary>
        public string Title => "Permitted vehicles for " + _currentZone;

        public List<ParkingStatusInfo> PermittedVehicles
        {
            get { return _permittedVehicles; }
            set
            {
                _permittedVehicles = value;
                // No count property depends on this list, so only the list itself is announced.
                NotifyPropertyChanged(m => m.PermittedVehicles);
            }
        }

        public ParkingStatusInfo SelectedPermittedVehicle
        {
            get { return _selectedPermittedVehicle; }
            set
            {
                _selectedPermittedVehicle = value;
                NotifyPropertyChanged(m => m.SelectedPermittedVehicle);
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

        public ICommand HidePermittedVehiclesCommand => _hidePermittedVehiclesCommand;
        public ICommand RefreshCommand => _refreshCommand;
        public ICommand IssueCitationCommand => _issueCitationCommand;

        private void HidePermittedVehicles()
        {
            // A repeat call is dropped while the flag is set, and the pop happens only if a modal
            // is on the stack.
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

        private async Task GetPermittedVehicles()
        {
            UserDialogs.Instance.ShowLoading(AppResources.LoadingMessage);
            var vehicles = await _permissionDataAccessWeb.GetPermittedVehiclesByZone(_currentZone);
            // Sorting ascending by Number keeps the order the same across refreshes.
            PermittedVehicles = vehicles.OrderBy(x => x.Number).ToList();
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// async void because Command takes a plain action; IsRefreshing stays true until the
        /// reloaded list is assigned.
        /// </summary>
        private async void Refresh()
        {
            IsRefreshing = true;
            await GetPermittedVehicles();
            IsRefreshing = false;
        }

        private void IssueCitation()
        {
            // With nothing selected, a toast is shown and the modal stays open.
            if (SelectedPermittedVehicle == null)
            {
                _notificationService.DisplayToast(AppResources.SelectPermittedVehicleMessage);
                return;
            }
            // Uses the same message type and "SearchPaidParker" key as the paid parkers screen, so
            // one subscriber handles both lists; only Number is passed along.
            MessagingCenter.Send<ISearchPaidParkerMessage>(new SearchPaidParkerMessage { Number = SelectedPermittedVehicle.Number }, "SearchPaidParker");
            HidePermittedVehicles();
        }
    }
}
