/*
 * Drives an enforcement search screen. It holds the chosen search type (plate, permit, space or
 * non-parking), the typed identifier, and the selected state, zone and location, and turns the
 * search button into calls on the search service. The constructor builds the type list, selects
 * plate, wires the commands and subscribes to MessagingCenter messages. Through those messages the
 * search service and other view models route results and page pushes back through this object's
 * Navigation. Zone, state and location are chosen from modal searchable lists whose callbacks
 * write the selection back, and the zone itself lives on the shared ApplicationInfo. A search
 * reads GPS into X and Y, validates the active field, runs the matching search and always ends in
 * HandleSearchResult, which clears the busy flag and the loading dialog.
 */
using Acr.UserDialogs;
using PelsaZa.Data.Model;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.Services.Helpers;
using PelsaZa.Mobile.Services.Interfaces;
using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.Factories;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Search view model.
    /// </summary>
    public class SearchViewModel :
        ViewModelBase<SearchViewModel>,
        IViewModel
    {
        /// <summary>
        /// Shared application state: SelectedZone reads and writes CurrentRestrictionZone here,
        /// Search increments SearchCount, and IsPaidLot, LiveLookups and IsNonParking are written
        /// from this class.
        /// </summary>
        private readonly ApplicationInfo _applicationInfo;
        private readonly INotificationService _notificationService;
        private readonly IVehicleDetailsHelper _vehicleDetailsHelper;
        private readonly ILogger _logger;
        private readonly ISearchService _searchService;
        private readonly ISyncService _syncService;
        private readonly IPermissionDataAccess _permissionDataAccess;
        private readonly IVehicleDataAccess _vehicleDataAccess;
        private readonly IRestrictionHelper _restrictionHelper;
        private readonly IGPSService _gpsService;
        private readonly ISettingsService _settingsService;
        private readonly ITextHelper _textHelper;
        private readonly IZoneService _zoneService;
        private readonly ILocationFilteringService _locationFilteringService;

        /// <summary>
        /// Re-entry guard for Search and StartCitation. Each sets it on entry, and only
        /// HandleSearchResult or the end of StartCitation clears it.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// True while a zone list is open. Cleared by SetZoneSelection, or by the
        /// SearchableListClosing message when the list closes without a choice.
        /// </summary>
        private bool _selectingZone;
        /// <summary>
        /// True only while the location filtering service call in SelectLocation is pending.
        /// </summary>
        private bool _selectingLocation;

        /// <summary>
        /// UpdateUI keeps exactly one of these four flags true, matching the selected search type.
        /// </summary>
        private bool _showPlateSearch;
        private bool _showPermitSearch;
        private bool _showSpaceSearch;
        private bool _showNonParkingSearch;

        private SearchType _selectedSearchType;
        private List<SearchType> _searchTypes;
        private States_Ref _selectedState;
        private string _plateNumber;
        private string _vin;
        private string _permitNumber;
        private string _spaceNumber;
        private string _nonParkingIdentifier;
        private string _searchButtonText;

        /// <summary>
        /// Holds the boolean returned by the space search.
        /// </summary>
        private bool _isPaymentResultsOpen;

        /// <summary>
        /// Validation flags shown by the view. Validation sets them, and ClearErrors resets all
        /// five.
        /// </summary>
        private bool _plateErrorIsVisible;
        private bool _stateErrorIsVisible;
        private bool _permitNumberErrorIsVisible;
        private bool _spaceNumberErrorIsVisible;
        private bool _identifierErrorIsVisible;

        private string _selectedLocationText;

        public SearchViewModel(
            ApplicationInfo applicationInfo,
            INotificationService notificationService,
            IVehicleDetailsHelper vehicleDetailsHelper,
            ILoggingManager loggingManager,
            ISearchService searchService,
            ISyncService syncService,
            IPermissionDataAccess permissionDataAccess,
            IVehicleDataAccess vehicleDataAccess,
            IRestrictionHelper restrictionHelper,
            IGPSService gpsService,
            ISettingsService settingsService,
            ITextHelper textHelper,
            IZoneService zoneService,
            ILocationFilteringService locationFilteringService)
        {
            _applicationInfo = applicationInfo;
            _notificationService = notificationService;
            _vehicleDetailsHelper = vehicleDetailsHelper;
            // The logger is named after this class, so HandleSearchResult failures are logged
            // under that name.
            _logger = loggingManager.GetLogger(typeof(SearchViewModel).Name);
            _searchService = searchService;
            _syncService = syncService;
            _permissionDataAccess = permissionDataAccess;
            _vehicleDataAccess = vehicleDataAccess;
            _restrictionHelper = restrictionHelper;
            _gpsService = gpsService;
            _settingsService = settingsService;
            _textHelper = textHelper;
            _zoneService = zoneService;
            _locationFilteringService = locationFilteringService;

            // The list must exist before index 0 is selected. The SelectedSearchType setter
            // already runs UpdateUI, which assigns SearchCommand. Plate is first, so both calls
            // pick Search, and the assignment below replaces it with an equal command.
            CreateSearchTypeList();
            SelectedSearchType = _searchTypes[0];
            UpdateUI();

            SearchCommand = new Command(Search);
            SelectZoneCommand = new Command(SelectZone);
            PaidParkersCommand = new Command(NavigateToPaidParkers);
            PermittedVehiclesCommand = new Command(NavigateToPermittedVehicles);
            ScanCommand = new Command(Scan);
            SelectStateCommand = new Command(SelectState);
            SelectLocationCommand = new Command(SelectLocation);

            // Posts the default-flagged state to the main thread. The LookupsLoaded subscription
            // repeats this so the default is chosen again once lookups report loaded.
            SetDefaultState();
            // The saved location name is loaded only when the FilterByLocation setting is on.
            // LoadSelectedLocation is async void, so the constructor does not wait for it.
            if (_settingsService.GetSetting<bool>("FilterByLocation"))
            {
                LoadSelectedLocation();
            }
            MessagingCenter.Subscribe<ILookupService>(this, "LookupsLoaded", sender =>
            {
                SetDefaultState();
            });

            // The search service asks this view model to open details for a single match, or a
            // chooser when several vehicles match.
            MessagingCenter.Subscribe<ISearchService, VehicleInfo>(this, "NavigateToVehicleDetails", (sender, args) =>
            {
                NavigateToVehicleDetails(args);
            });
            MessagingCenter.Subscribe<ISearchService, List<VehicleInfo>>(this, "NavigateToSelectVehicle", (sender, args) =>
            {
                NavigateToSelectVehicle(args);
            });
            // A vehicle picked in SelectVehicleViewModel takes the same path as a direct search
            // result, so its coordinates and the current zone are attached the same way.
            MessagingCenter.Subscribe<SelectVehicleViewModel, VehicleInfo>(this, "HandleSearchResult", (sender, args) =>
            {
                HandleSearchResult(args);
            });
            // Only prefills a plate search from another component's number. No search is run.
            MessagingCenter.Subscribe<ISearchPaidParkerMessage>(this, "SearchPaidParker", sender =>
            {
                SearchPaidParker(sender.Number);
            });

            // Generic page push routed through this view model's Navigation. The loading dialog is
            // hidden only after the push completes, so senders can show loading before sending.
            MessagingCenter.Subscribe<INavigateToPageMessage>(this, "NavigateToPage", async sender =>
            {
                // Remove the page's Parent reference to prevent "already has a parent" exceptions
                sender.Page.Parent = null;
                if (sender.IsModal)
                {
                    await Navigation.PushModalAsync(sender.Page);
                }
                else
                {
                    await Navigation.PushAsync(sender.Page);
                }
                UserDialogs.Instance.HideLoading();
            });
            // A StateId of 0 makes GetDefaultState fall back to the state flagged as default.
            MessagingCenter.Subscribe<ISetDefaultStateMessage>(this, "SetDefaultState", message =>
            {
                SetDefaultState(message.StateId);
            });
            // The _selectingZone check stops a second zone list opening while one is already
            // shown.
            MessagingCenter.Subscribe<IShowZoneSelectionMessage>(this, "ShowZoneSelect", sender =>
            {
                if (!_selectingZone)
                {
                    SelectZone();
                }
            });
            // The chosen location comes back to SetLocationSelection. The modal push is not
            // awaited.
            MessagingCenter.Subscribe<IShowLocationSelectionMessage>(this, "ShowLocationSelect", sender =>
            {
                Page page = PageFactory.CreateSearchableList(
                    typeof(SearchableListViewModel),
                    sender.ListType,
                    new EventHandler(SetLocationSelection));
                Navigation.PushModalAsync(page);
            });
            // The notes page is created and pushed before LoadLocationNotes is sent with the
            // sender's message. The push is not awaited.
            MessagingCenter.Subscribe<IShowLocationNotesMessage>(this, "ShowLocationNotes", sender =>
            {
                Page page = PageFactory.CreatePage(typeof(LocationNotesViewModel));
                Navigation.PushModalAsync(page);
                MessagingCenter.Send(sender.Message, "LoadLocationNotes");
            });
            // Without this reset, SelectZone would refuse to open again after a list is dismissed
            // without choosing.
            MessagingCenter.Subscribe<IClosingSearchableListMessage>(this, "SearchableListClosing", sender =>
            {
                _selectingZone = false;
            });
        }

        #region Properties

        /// <summary>
        /// Assigned from outside. Every push and pop in this class goes through it, including those
        /// triggered by messages.
        /// </summary>
        public INavigation Navigation { get; set; }

        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
                NotifyPropertyChanged(m => m.IsBusy);
            }
        }

        /// <summary>
        /// Reads the setting on every get rather than caching it.
        /// </summary>
        public bool EnableLocationFiltering
        {
            get
            {
                return _settingsService.GetSetting<bool>("FilterByLocation");
            }
        }

        /// <summary>
        /// Longitude from the last search, or 0 when the OverrideGPS setting is on. It is passed
        /// into searches and copied onto results.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Latitude, captured and overridden in the same way as X.
        /// </summary>
        public double Y { get; set; }

        public bool IsPaidLot { get; set; }

        public ICommand SearchCommand { get; private set; }

        public ICommand SelectZoneCommand { get; private set; }

        public ICommand PaidParkersCommand { get; private set; }

        public ICommand PermittedVehiclesCommand { get; private set; }

        public ICommand ScanCommand { get; private set; }

        public ICommand SelectStateCommand { get; private set; }

        public ICommand SelectLocationCommand { get; private set; }

        /// <summary>
        /// Setting the type re-runs UpdateUI. That empties the fields of the other types, swaps
        /// SearchCommand and clears the error flags.
        /// </summary>
        public SearchType SelectedSearchType
        {
            get
            {
                return _selectedSearchType;
            }
            set
            {
                _selectedSearchType = value;
                UpdateUI();
                NotifyPropertyChanged(m => m.SelectedSearchType);
            }
        }

        public List<SearchType> SearchTypes { get { return _searchTypes; } }

        /// <summary>
        /// The zone is stored on ApplicationInfo, not here. A null value is ignored, so a failed
        /// zone lookup leaves the current zone in place. A real zone clears LastLocation and starts
        /// the paid/live refresh without awaiting it.
        /// </summary>
        public Zones SelectedZone
        {
            get
            {
                return _applicationInfo.CurrentRestrictionZone;
            }
            set
            {
                if (value != null)
                {
                    _applicationInfo.CurrentRestrictionZone = value;
                    _applicationInfo.LastLocation = null;
                    SetIsPaidIsLive();
                    NotifyPropertyChanged(m => m.SelectedZone);
                    NotifyPropertyChanged(m => m.SelectedZoneText);
                }
            }
        }

        /// <summary>
        /// Returns an empty string when no zone is set. The paid parkers and permitted vehicles
        /// commands treat empty text as no zone.
        /// </summary>
        public string SelectedZoneText
        {
            get
            {
                string zoneText = string.Empty;
                if (SelectedZone != null)
                {
                    zoneText = SelectedZone.pr_name;
                }
                return zoneText;
            }
        }

        public string SelectedLocationText
        {
            get
            {
                return _selectedLocationText;
            }
            set
            {
                _selectedLocationText = value;
                NotifyPropertyChanged(m => m.SelectedLocationText);
            }
        }

        public States_Ref SelectedState
        {
            get
            {
                return _selectedState;
            }
            set
            {
                _selectedState = value;
                NotifyPropertyChanged(m => m.SelectedState);
                NotifyPropertyChanged(m => m.SelectedStateText);
            }
        }

        public string SelectedStateText
        {
            get
            {
                string stateText = string.Empty;
                if (SelectedState != null)
                {
                    stateText = SelectedState.State_display_name;
                }
                return stateText;
            }
        }

        /// <summary>
        /// Constant false for the view to bind to.
        /// </summary>
        public bool ShowFileSize
        {
            get
            {
                return false;
            }
        }

        public string PlateNumber
        {
            get
            {
                return _plateNumber;
            }
            set
            {
                // The input is upper-cased, then trimmed, so " abc123 " becomes "ABC123". A null
                // value would throw at ToUpper, so callers clear the field with string.Empty.
                _plateNumber = value.ToUpper().Trim();
                NotifyPropertyChanged(m => m.PlateNumber);
            }
        }

        public string VIN
        {
            get
            {
                return _vin;
            }
            set
            {
                // The VIN is trimmed but, unlike the plate, not upper-cased.
                _vin = value.Trim();
                NotifyPropertyChanged(m => m.VIN);
            }
        }

        public string PermitNumber
        {
            get
            {
                return _permitNumber;
            }
            set
            {
                // Trimmed so that whitespace-only input becomes empty and fails
                // ValidateFieldHasValue.
                _permitNumber = value.Trim();
                NotifyPropertyChanged(m => m.PermitNumber);
            }
        }

        public string SpaceNumber
        {
            get
            {
                return _spaceNumber;
            }
            set
            {
                _spaceNumber = value.Trim();
                NotifyPropertyChanged(m => m.SpaceNumber);
            }
        }

        public string NonParkingIdentifier
        {
            get
            {
                return _nonParkingIdentifier;
            }
            set
            {
                _nonParkingIdentifier = value.Trim();
                NotifyPropertyChanged(m => m.NonParkingIdentifier);
            }
        }

        /// <summary>
        /// The label switches between the search text and the start-citation text in UpdateUI.
        /// </summary>
        public string SearchButtonText
        {
            get
            {
                return _searchButtonText;
            }
            set
            {
                _searchButtonText = value;
                NotifyPropertyChanged(m => m.SearchButtonText);
            }
        }

        public bool ShowPlateSearch
        {
            get
            {
                return _showPlateSearch;
            }
            set
            {
                _showPlateSearch = value;
                NotifyPropertyChanged(m => m.ShowPlateSearch);
            }
        }

        public bool ShowPermitSearch
        {
            get
            {
                return _showPermitSearch;
            }
            set
            {
                _showPermitSearch = value;
                NotifyPropertyChanged(m => m.ShowPermitSearch);
            }
        }

        public bool ShowSpaceSearch
        {
            get
            {
                return _showSpaceSearch;
            }
            set
            {
                _showSpaceSearch = value;
                NotifyPropertyChanged(m => m.ShowSpaceSearch);
            }
        }

        public bool ShowNonParkingSearch
        {
            get
            {
                return _showNonParkingSearch;
            }
            set
            {
                _showNonParkingSearch = value;
                NotifyPropertyChanged(m => m.ShowNonParkingSearch);
            }
        }

        /// <summary>
        /// Set from the space search's boolean result.
        /// </summary>
        public bool IsPaymentResultsOpen
        {
            get { return _isPaymentResultsOpen; }
            set
            {
                _isPaymentResultsOpen = value;
                NotifyPropertyChanged(m => m.IsPaymentResultsOpen);
            }
        }

        public bool PlateErrorIsVisible
        {
            get { return _plateErrorIsVisible; }
            set
            {
                _plateErrorIsVisible = value;
                NotifyPropertyChanged(m => m.PlateErrorIsVisible);
            }
        }

        public bool StateErrorIsVisible
        {
            get { return _stateErrorIsVisible; }
            set
            {
                _stateErrorIsVisible = value;
                NotifyPropertyChanged(m => m.StateErrorIsVisible);
            }
        }

        public bool PermitNumberErrorIsVisible
        {
            get { return _permitNumberErrorIsVisible; }
            set
            {
                _permitNumberErrorIsVisible = value;
                NotifyPropertyChanged(m => m.PermitNumberErrorIsVisible);
            }
        }

        public bool SpaceNumberErrorIsVisible
        {
            get { return _spaceNumberErrorIsVisible; }
            set
            {
                _spaceNumberErrorIsVisible = value;
                NotifyPropertyChanged(m => m.SpaceNumberErrorIsVisible);
            }
        }

        public bool IdentifierErrorIsVisible
        {
            get { return _identifierErrorIsVisible; }
            set
            {
                _identifierErrorIsVisible = value;
                NotifyPropertyChanged(m => m.IdentifierErrorIsVisible);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// List order matters: index 0 (plate) is the type selected at construction and restored by
        /// ClearSearchFields.
        /// </summary>
        private void CreateSearchTypeList()
        {
            _searchTypes = new List<SearchType>
            {
                new SearchType
                {
                    Name = AppResources.SearchTypeByPlate,
                    Type = SearchType.SearchTypes.Plate
                },
                new SearchType()
                {
                    Name = AppResources.SearchTypeByPermit,
                    Type = SearchType.SearchTypes.Permit
                },
                new SearchType()
                {
                    Name = AppResources.SearchTypeBySpace,
                    Type = SearchType.SearchTypes.Space
                },
                new SearchType()
                {
                    Name = AppResources.SearchTypeNonParking,
                    Type = SearchType.SearchTypes.NonParking
                }
            };
        }

        private void UpdateUI()
        {
            // Plate, and any type not named here, falls to the default branch, which shows the
            // plate field.
            switch (SelectedSearchType.Type)
            {
                case SearchType.SearchTypes.Permit:
                    {
                        ShowPermitSearch = true;
                        ShowPlateSearch = false;
                        ShowSpaceSearch = false;
                        ShowNonParkingSearch = false;
                        break;
                    }
                case SearchType.SearchTypes.Space:
                    {
                        ShowPermitSearch = false;
                        ShowPlateSearch = false;
                        ShowSpaceSearch = true;
                        ShowNonParkingSearch = false;
                        break;
                    }
                case SearchType.SearchTypes.NonParking:
                    {
                        ShowPermitSearch = false;
                        ShowPlateSearch = false;
                        ShowSpaceSearch = false;
                        ShowNonParkingSearch = true;
                        break;
                    }
                default:
                    {
                        ShowPermitSearch = false;
                        ShowPlateSearch = true;
                        ShowSpaceSearch = false;
                        ShowNonParkingSearch = false;
                        break;
                    }
            }

            // Emptying the hidden fields stops values typed under one type from carrying over
            // after switching. The visible field keeps its value.
            if (!ShowPermitSearch)
                PermitNumber = string.Empty;
            if (!ShowPlateSearch)
                PlateNumber = string.Empty;
            if (!ShowSpaceSearch)
                SpaceNumber = string.Empty;
            if (!ShowNonParkingSearch)
                NonParkingIdentifier = string.Empty;

            // A non-parking identifier has no lookup, so the button starts a citation instead. The
            // command object is replaced and announced so the bound button picks up the new
            // action.
            if (ShowNonParkingSearch)
            {
                SearchButtonText = AppResources.StartCitationButtonText;
                SearchCommand = new Command(StartCitation);
            }
            else
            {
                SearchButtonText = AppResources.SearchButtonText;
                SearchCommand = new Command(Search);
            }
            NotifyPropertyChanged(m => m.SearchCommand);

            ClearErrors();
        }

        /// <summary>
        /// Runs from SearchCommand as async void. Every path except the no-GPS exit ends in
        /// HandleSearchResult, whose finally block is what clears IsBusy and hides the loading
        /// dialog.
        /// </summary>
        private async void Search()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            UserDialogs.Instance.ShowLoading(AppResources.SearchingMessage);

            // The counter is incremented before the GPS check, so attempts that stop for lack of a
            // position still count.
            _applicationInfo.SearchCount++;

            // With no position the search stops with a toast. With a position and OverrideGPS on,
            // it continues with 0,0 instead of the real coordinates.
            if (_gpsService.CurrentPosition != null)
            {
                if (_settingsService.GetSetting<bool>("OverrideGPS"))
                {
                    X = 0;
                    Y = 0;
                }
                else
                {
                    X = _gpsService.CurrentPosition.Longitude;
                    Y = _gpsService.CurrentPosition.Latitude;
                }
            }
            else
            {
                _notificationService.DisplayToast(AppResources.NoGPSError);
                UserDialogs.Instance.HideLoading();
                IsBusy = false;
                return;
            }

            VehicleInfo result = null;

            // NonParking reaches the default branch and leaves result null. Space search returns
            // no vehicle; its outcome goes to IsPaymentResultsOpen, and it is not awaited here.
            switch (SelectedSearchType.Type)
            {
                case SearchType.SearchTypes.Plate:
                    {
                        // ValidatePlateSearch sets both the plate and state error flags itself.
                        if (ValidatePlateSearch())
                        {
                            result = await PerformPlateSearch();
                        }
                        break;
                    }
                case SearchType.SearchTypes.Permit:
                    {
                        if (ValidateFieldHasValue(PermitNumber))
                        {
                            PermitNumberErrorIsVisible = false;
                            result = await PerformPermitSearch();
                        }
                        else
                        {
                            PermitNumberErrorIsVisible = true;
                        }
                        break;
                    }
                case SearchType.SearchTypes.Space:
                    {
                        if (ValidateFieldHasValue(SpaceNumber))
                        {
                            SpaceNumberErrorIsVisible = false;
                            PerformSpaceSearch();
                        }
                        else
                        {
                            SpaceNumberErrorIsVisible = true;
                        }
                        break;
                    }
                default:
                    break;
            }

            // Called even when result is null, after a failed validation or a space search, so the
            // busy flag and loading dialog are always reset.
            HandleSearchResult(result);
        }

        /// <summary>
        /// Also called for a vehicle chosen in SelectVehicleViewModel. For null it shows nothing
        /// and only runs the finally block.
        /// </summary>
        private async void HandleSearchResult(VehicleInfo searchResult)
        {
            try
            {
                if (searchResult != null)
                {
                    _vehicleDetailsHelper.SetDetails(searchResult);

                    // Assign X, Y to VehicleInfo obj
                    searchResult.X = X;
                    searchResult.Y = Y;
                    
                    // The display parameters carry the same coordinates plus the current zone.
                    IDisplaySearchResultsParameters parameters = new DisplaySearchResultsParameters(searchResult, X, Y, SelectedZone);

                    await _searchService.DisplaySearchResults(parameters);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown as a toast, not rethrown. An async void caller
                // could not observe them.
                _logger.Error(ex, "HandleSearchResult");
                _notificationService.DisplayToast(AppResources.SearchError);
            }
            finally
            {
                IsBusy = false;
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Handles the search button in non-parking mode: it opens a citation directly for a
        /// hand-typed identifier, with no lookup.
        /// </summary>
        private async void StartCitation()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            if (ValidateFieldHasValue(NonParkingIdentifier))
            {
                UserDialogs.Instance.ShowLoading(AppResources.LoadingMessage);

                IdentifierErrorIsVisible = false;
                // Sets the non-parking flag on shared state before the citation page is created.
                _applicationInfo.IsNonParking = true;

                Page page = PageFactory.CreatePage(typeof(IssueCitationViewModel));
                // The push is awaited before LoadCitationVehicleDetails is sent. The vehicle
                // record is built locally with fresh Guids, the local time, the identifier as its
                // plate and the optional state, whose id becomes 0 when no state is chosen.
                await Navigation.PushAsync(page);

                MessagingCenter.Send(this, "LoadCitationVehicleDetails", new VehicleInfo()
                {
                    SearchType = SelectedSearchType.Name,
                    Veh_uid = Guid.NewGuid(),
                    Hit_uid = Guid.NewGuid(),
                    ReadTime = DateTime.Now,
                    Plate = NonParkingIdentifier,
                    State = SelectedState?.State_display_name,
                    State_Id = SelectedState?.State_id ?? 0
                });

                // Resets the screen to plate search once the citation page is open.
                ClearSearchFields();
                UserDialogs.Instance.HideLoading();
            }
            else
            {
                // Loading is shown only on the valid branch, so this branch has no dialog to hide.
                IdentifierErrorIsVisible = true;
            }

            IsBusy = false;
        }

        /// <summary>
        /// Selecting index 0 already runs UpdateUI and ClearErrors. The explicit plate clear
        /// matters because UpdateUI keeps the plate field while plate search is shown.
        /// </summary>
        private void ClearSearchFields()
        {
            SelectedSearchType = _searchTypes[0];
            PlateNumber = string.Empty;
            PermitNumber = string.Empty;
            SpaceNumber = string.Empty;
            NonParkingIdentifier = string.Empty;
            ClearErrors();
        }

        private void ClearErrors()
        {
            PlateErrorIsVisible = false;
            StateErrorIsVisible = false;
            PermitNumberErrorIsVisible = false;
            SpaceNumberErrorIsVisible = false;
            IdentifierErrorIsVisible = false;
        }

        /// <summary>
        /// Both checks always run, so an empty plate and a missing state show both errors at once.
        /// For example, "" with no state sets both flags and returns false.
        /// </summary>
        private bool ValidatePlateSearch()
        {
            // The plate must be non-empty and pass the text helper's alphanumeric check.
            if (ValidateFieldHasValue(PlateNumber) && _textHelper.IsAlphaNumeric(PlateNumber))
            {
                PlateErrorIsVisible = false;
            }
            else
            {
                PlateErrorIsVisible = true;
            }
            if (SelectedState != null)
            {
                StateErrorIsVisible = false;
            }
            else
            {
                StateErrorIsVisible = true;
            }
            return !StateErrorIsVisible && !PlateErrorIsVisible;
        }

        /// <summary>
        /// Because the setters trim input, "   " arrives here as "" and returns false.
        /// </summary>
        private bool ValidateFieldHasValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the current plate, state and zone with the coordinates captured at the start of
        /// Search.
        /// </summary>
        private async Task<VehicleInfo> PerformPlateSearch()
        {
            IPlateSearchParameters parameters = new PlateSearchParameters(PlateNumber, SelectedState, SelectedZone, X, Y);

            return await _searchService.PerformPlateSearch(parameters);
        }

        /// <summary>
        /// Uses the same state, zone and coordinates as the plate search, with the permit number in
        /// place of the plate.
        /// </summary>
        private async Task<VehicleInfo> PerformPermitSearch()
        {
            IPermitSearchParameters parameters = new PermitSearchParameters(PermitNumber, SelectedState, SelectedZone, X, Y);

            return await _searchService.PerformPermitSearch(parameters);
        }

        /// <summary>
        /// async void, so Search cannot await it. The result reaches IsPaymentResultsOpen after
        /// Search has already called HandleSearchResult.
        /// </summary>
        private async void PerformSpaceSearch()
        {
            IsPaymentResultsOpen = await _searchService.PerformSpaceSearch(SpaceNumber);
        }

        /// <summary>
        /// The two lookups run one after the other. Because this is async void, the values land on
        /// ApplicationInfo after the SelectedZone setter has returned.
        /// </summary>
        private async void SetIsPaidIsLive()
        {
            _applicationInfo.IsPaidLot = await _restrictionHelper.IsPaidLot(SelectedZone);
            _applicationInfo.LiveLookups = await _restrictionHelper.IsLiveLookupLot(SelectedZone);
        }

        /// <summary>
        /// The page is pushed without animation and without awaiting. LoadVehicleDetails is then
        /// sent with the vehicle, and the fields are cleared for the next search.
        /// </summary>
        private void NavigateToVehicleDetails(VehicleInfo vehicleInfo)
        {
            Page page = PageFactory.CreatePage(typeof(VehicleDetailsViewModel));
            Navigation.PushAsync(page, false);
            MessagingCenter.Send(this, "LoadVehicleDetails", vehicleInfo);
            ClearSearchFields();
        }

        /// <summary>
        /// Same sequence as NavigateToVehicleDetails, sending the list of matching vehicles with
        /// LoadVehicleList.
        /// </summary>
        private void NavigateToSelectVehicle(List<VehicleInfo> vehicles)
        {
            Page page = PageFactory.CreatePage(typeof(SelectVehicleViewModel));
            Navigation.PushAsync(page, false);
            MessagingCenter.Send(this, "LoadVehicleList", vehicles);
            ClearSearchFields();
        }

        /// <summary>
        /// The zone list is scoped by the PersonnelLocation Guid stored in settings.
        /// </summary>
        private void SelectZone()
        {
            if (_selectingZone)
            {
                return;
            }
            _selectingZone = true;
            Guid personnelLocation = _settingsService.GetSetting<Guid>("PersonnelLocation");
            SearchableListType type = new SearchableListType
            {
                Type = SearchableListType.ListType.Zone,
                Title = AppResources.ZonesTitle,
                LocationGuid = personnelLocation
            };
            Page page = PageFactory.CreateSearchableList(typeof(SearchableListViewModel), type, new EventHandler(ZoneSelected));
            Navigation.PushModalAsync(page);
        }

        /// <summary>
        /// The searchable list passes the chosen item as sender.
        /// </summary>
        private void ZoneSelected(object sender, EventArgs e)
        {
            SetZoneSelection((SearchableListItem)sender);
        }

        /// <summary>
        /// Finds the zone by pr_uid among active restrictions. With no match, zone is null, the
        /// setter ignores it and no alerts are shown.
        /// </summary>
        private async void SetZoneSelection(SearchableListItem item)
        {
            List<Zones> zones = await _permissionDataAccess.GetAllActivePermissionRestrictions();
            Zones zone = zones.Where(x => x.pr_uid == item.Guid).FirstOrDefault();
            // SelectedZone is assigned on the main thread because its setter raises
            // property-changed events.
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedZone = zone;
            });

            if (zone != null)
            {
                await _zoneService.DisplayZoneAlerts(zone.pr_uid);
            }

            // The guard is cleared only after the zone alerts finish, so the list cannot be
            // reopened while they show.
            _selectingZone = false;
        }

        /// <summary>
        /// Unlike SelectZone, this has no guard against opening the state list twice.
        /// </summary>
        private void SelectState()
        {
            SearchableListType type = new SearchableListType
            {
                Type = SearchableListType.ListType.State,
                Title = AppResources.StatesTitle
            };
            Page page = PageFactory.CreateSearchableList(typeof(SearchableListViewModel), type, new EventHandler(StateSelected));
            Navigation.PushModalAsync(page);
        }

        private void StateSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            // Matches by Id among the loaded states. With no match, SelectedState becomes null,
            // which the plate validation then flags.
            States_Ref state = _applicationInfo.States.Where(x => x.State_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedState = state;
            });
        }

        /// <summary>
        /// An empty zone name counts as no zone, so a zone whose pr_name is empty is also refused.
        /// </summary>
        private void NavigateToPaidParkers()
        {
            if (!string.IsNullOrEmpty(SelectedZoneText))
            {
                Page page = PageFactory.CreatePage(typeof(PaidParkersViewModel));
                Navigation.PushModalAsync(page);
            }
            else
            {
                _notificationService.DisplayToast(AppResources.ZoneSelectionAlertToastNotification);
            }
        }

        private void NavigateToPermittedVehicles()
        {
            if (!string.IsNullOrEmpty(SelectedZoneText))
            {
                Page page = PageFactory.CreatePage(typeof(PermittedVehiclesViewModel));
                Navigation.PushModalAsync(page);
            }
            else
            {
                _notificationService.DisplayToast(AppResources.ZoneSelectionAlertToastNotification);
            }
        }

        /// <summary>
        /// The scanner is pushed onto the normal stack and popped when a result arrives. The text
        /// is written to the field of the current type, so the setters' trimming and upper-casing
        /// apply.
        /// </summary>
        private async void Scan()
        {
            ZXingScannerPage scanner = new ZXingScannerPage();
            scanner.OnScanResult += (result) =>
            {
                // Stop scanning
                scanner.IsScanning = false;

                // The pop and the property updates are posted to the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Pop the page and show the result
                    Navigation.PopAsync();
                    if (result != null)
                    {
                        switch (SelectedSearchType.Type)
                        {
                            case SearchType.SearchTypes.Permit:
                                {
                                    PermitNumber = result.Text;
                                    break;
                                }
                            case SearchType.SearchTypes.Plate:
                                {
                                    PlateNumber = result.Text;
                                    break;
                                }
                            case SearchType.SearchTypes.Space:
                                {
                                    SpaceNumber = result.Text;
                                    break;
                                }
                            case SearchType.SearchTypes.NonParking:
                                {
                                    NonParkingIdentifier = result.Text;
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                    else
                    {
                        _notificationService.DisplayToast(AppResources.ScanError);
                    }
                });
            };

            // Navigate to our scanner page
            await Navigation.PushAsync(scanner);
        }

        /// <summary>
        /// Switching to plate already ran UpdateUI. The second call keeps the new plate, since
        /// plate is shown, and clears errors. The state is cleared, so validation fails until one
        /// is picked.
        /// </summary>
        private void SearchPaidParker(string number)
        {
            SelectedSearchType = SearchTypes.Where(x => x.Type == SearchType.SearchTypes.Plate).FirstOrDefault();
            PlateNumber = number;
            SelectedState = null;
            UpdateUI();
        }

        /// <summary>
        /// The state is assigned on the main thread. The default stateId of 0 selects the
        /// default-flagged state.
        /// </summary>
        private void SetDefaultState(int stateId = 0)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedState = GetDefaultState(stateId);
            });
        }

        /// <summary>
        /// For stateId 0 it returns the first state with State_is_default. For 12 it returns the
        /// state whose State_id is 12. If neither is found it returns null.
        /// </summary>
        private States_Ref GetDefaultState(int stateId = 0)
        {
            States_Ref state = null;
            if (stateId == 0)
            {
                state = _applicationInfo.States.Where(x => x.State_is_default).FirstOrDefault();
            }
            else
            {
                state = _applicationInfo.States.Where(x => x.State_id == stateId).FirstOrDefault();
            }
            return state;
        }

        /// <summary>
        /// Runs when a location is picked. It stores the personnel location, asks the filtering
        /// service to send the default-state message for it, and shows its description.
        /// </summary>
        private async void SetLocationSelection(object sender, EventArgs e)
        {
            SearchableListItem location = (SearchableListItem)sender;

            _locationFilteringService.SetPersonnelLocation(location.Guid);
            _locationFilteringService.SendSetDefaultStateMessage(location.Guid);
            SelectedLocationText = location.Description;
            // Set on ApplicationInfo directly because the SelectedZone setter ignores null. Only
            // SelectedZoneText is announced.
            _applicationInfo.CurrentRestrictionZone = null;
            NotifyPropertyChanged(m => m.SelectedZoneText);

            // Pops only when a modal is on the stack, then shows notes for the chosen location.
            if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync();
            }

            _locationFilteringService.ShowLocationNotes(location.Guid);
        }

        /// <summary>
        /// The flag stops a second filtering call while the first is still awaited.
        /// </summary>
        private async void SelectLocation()
        {
            if (_selectingLocation)
            {
                return;
            }
            _selectingLocation = true;

            await _locationFilteringService.FilterLocationsForUser(_applicationInfo.Personnel.psnl_id);
           
            _selectingLocation = false;
        }

        /// <summary>
        /// Started from the constructor without awaiting. A null result leaves SelectedLocationText
        /// unchanged.
        /// </summary>
        private async void LoadSelectedLocation()
        {
            LocationNotes location = await _locationFilteringService.GetSelectedLocation();
            if (location != null)
            {
                SelectedLocationText = location.DisplayName;
            }
        }

        #endregion
    }
}
