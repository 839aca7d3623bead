/*
 * Drives a five-section citation form (vehicle, citation, location, photos, complete) for one
 * vehicle at a time and turns the entries into a saved, optionally printed citation. A vehicle
 * arrives through the "LoadCitationVehicleDetails" message from any of six screens. UpdateVehicle
 * copies its known attributes into the selections, and StartNewCitation resets the form and builds
 * a fresh Citations object. Most bindable properties read and write one shared
 * IssueCitationSelections instance, which is also handed to IssueCitationState on every step
 * change. That state answers with validation messages whose handlers set step icons and error
 * flags and re-read section visibility. Issuing runs StartSave, then PopulateCitation, then
 * SaveCitation, which persists the citation, stores images, prints and leaves the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Newtonsoft.Json;
using PelsaZa.Data.Model;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.Factories;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Message subscriptions are registered in the constructor, so an instance only reacts to
    /// vehicle and validation messages sent after it has been built.
    /// </summary>
    public class IssueCitationViewModel : ViewModelBase<IssueCitationViewModel>, IViewModel
    {
        #region Data Member
        /// <summary>
        /// Services and data access objects injected through the constructor; each is assigned once
        /// there and never replaced.
        /// </summary>
        private readonly ApplicationInfo _applicationInfo;
        private readonly ISyncService _syncService;
        private readonly ILogger _logger;
        private readonly INotificationService _notificationService;
        private readonly IIssueCitationValidator _validator;
        private readonly IAPIManager _apiManager;
        private readonly ILPRDataAccess _lprDataAccess;
        private readonly ICitationDataAccess _citationDataAccess;
        private readonly IZoneDataAccess _zoneDataAccess;
        private readonly IPermissionDataAccess _permissionDataAccess;
        private readonly IImageService _imageService;
        private readonly IPrintService _printService;
        private readonly IGPSService _gpsService;
        private readonly ISettingsService _settingsService;
        private readonly IVehicleDataAccess _vehicleDataAccess;
        private readonly IMapService _mapService;
        private readonly IZoneService _zoneService;
        private readonly IIssueCitationService _issueCitationService;
        /// <summary>
        /// Backs IsBusy, which doubles as a re-entry guard: save, the image viewers and the picker
        /// commands all return early while it is true.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Starts true so the vehicle section is open before IssueCitationState has reported any
        /// visibility; the other sections start closed.
        /// </summary>
        private bool _showVehicle = true;
        private bool _showCitation;
        private bool _showLocation;
        private bool _showPhotos;
        private bool _showComplete;
        private bool _showVerifyPlateNumber;
        /// <summary>
        /// Mirrors _state.CitationComplete, copied over in UpdateUIState; StartSave refuses to
        /// issue anything while it is false.
        /// </summary>
        private bool _citationComplete;

        // Icon Paths
        private string _vehicleStepIcon = VehicleStepIconPath;
        /// <summary>
        /// Each step icon starts at its numbered image, switches to ValidIconPath or
        /// InvalidIconPath in the validation handlers, and is reset to its numbered image by the
        /// matching cancel-step method.
        /// </summary>
        private string _citationStepIcon = CitationStepIconPath;
        private string _locationStepIcon = LocationStepIconPath;
        private string _imagesStepIcon = ImageStepIconPath;
        private string _completeStepIcon = CompleteStepIconPath;
        private const string VehicleStepIconPath = "step1.png";
        private const string CitationStepIconPath = "step2.png";
        private const string LocationStepIconPath = "step3.png";
        private const string ImageStepIconPath = "step4.png";
        private const string CompleteStepIconPath = "step5.png";
        /// <summary>
        /// Shared by all the validation handlers, so every step shows the same pair of valid and
        /// invalid markers.
        /// </summary>
        private const string InvalidIconPath = "invalid.png";
        private const string ValidIconPath = "valid.png";

        // Field Error Visibility
        private bool _vehicleTypeErrorIsVisible;
        /// <summary>
        /// Error flags bound to the required-field hints; they are set from validation results and
        /// cleared when a step validates or is cancelled.
        /// </summary>
        private bool _vehicleMakeErrorIsVisible;
        private bool _vehicleColorErrorIsVisible;
        private bool _vehicleStyleErrorIsVisible;
        private bool _violationErrorIsVisible;
        private bool _locationErrorIsVisible;
        private bool _blockNumberErrorIsVisible;
        private bool _contextImageErrorIsVisible;
        private bool _plateImageErrorIsVisible;
        private bool _courtDateErrorIsVisible;

        /// <summary>
        /// Every violation lookup in ViolationSelected and CalculateCost searches this list, and
        /// cost updates are written into its items. It is narrowed to field-data codes for
        /// non-parking citations.
        /// </summary>
        private List<Cit_Violation_Codes_Ref> _violations;
        /// <summary>
        /// Single store behind most data-binding properties. The same instance is passed to
        /// _state.SetState, so validation always sees what the user has entered so far. Violations
        /// and location survive ResetCitation and are handled by StartNewCitation instead.
        /// </summary>
        private IssueCitationSelections _selections;
        private IssueCitationState _state;
        /// <summary>
        /// Rebuilt with a new object in StartNewCitation and filled from the selections in
        /// PopulateCitation just before saving.
        /// </summary>
        private Citations _currentCitation;
        private bool _isTimeZoneViolation;
        private FileImage _selectedSupportingImage;
        /// <summary>
        /// Raw text built by SetSelectedViolationText; the public getter substitutes a placeholder
        /// when it is empty.
        /// </summary>
        private string _selectedViolationText;
        private string _selectedPublicCommentText;
        private string _selectedPrivateCommentText;
        private string _verifiedPlateNumber;
        /// <summary>
        /// Set only by a successful VerifyPlateNumber so that the second pass through StartSave
        /// skips the verification prompt. SaveCitation clears it, so every new citation has to be
        /// verified again.
        /// </summary>
        private bool _plateNumberVerified;
        #endregion

        #region Fields
        /// <summary>
        /// Assigned from outside; used to push the picker and image modals and to pop the page
        /// after a successful save.
        /// </summary>
        public INavigation Navigation { get; set; }
        /// <summary>
        /// Raises a change notification so views can bind a spinner to it, besides serving as the
        /// busy guard.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                NotifyPropertyChanged(vm => vm.IsBusy);
            }
        }
        /// <summary>
        /// Set only through UpdateVehicle. Most steps read its plate, ids, coordinates, read and
        /// hit uid when building the citation.
        /// </summary>
        public VehicleInfo Vehicle { get; set; }
        /// <summary>
        /// These plain person and identifier fields raise no notifications; StartNewCitation blanks
        /// each one for every new vehicle.
        /// </summary>
        public string NonParkingIdentifier { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string GroupName { get; set; }
        public string PrimaryAddress { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Birthdate { get; set; }
        public string Subclass { get; set; }
        /// <summary>
        /// Re-reads the RequireBlockNumber setting on every get and raises no notification, so the
        /// prompt reflects the setting at the moment the binding reads it.
        /// </summary>
        public string BlockNumberPlaceholder
        {
            get
            {
                string placeholder = AppResources.BlockNumberPlaceholder;
                bool requireBlockNumber = _settingsService.GetSetting<bool>("RequireBlockNumber");
                if (requireBlockNumber)
                {
                    placeholder = AppResources.RequiredBlockNumberPlaceholder;
                }
                return placeholder;
            }
        }
        #endregion

        #region Presentation Properties
        /// <summary>
        /// The divider is the negation of the expanded flag, so both notifications are raised
        /// together to keep the collapsed-section divider in step with the section.
        /// </summary>
        public bool ShowVehicle
        {
            get => _showVehicle;
            set
            {
                _showVehicle = value;
                NotifyPropertyChanged(vm => vm.ShowVehicle);
                NotifyPropertyChanged(vm => vm.ShowVehicleDivider);
            }
        }
        public bool ShowVehicleDivider => !_showVehicle;

        /// <summary>
        /// Same pairing as ShowVehicle: the citation divider shows only while this section is
        /// collapsed.
        /// </summary>
        public bool ShowCitation
        {
            get => _showCitation;
            set
            {
                _showCitation = value;
                NotifyPropertyChanged(vm => vm.ShowCitation);
                NotifyPropertyChanged(vm => vm.ShowCitationDivider);
            }
        }
        public bool ShowCitationDivider => !_showCitation;

        /// <summary>
        /// Same pairing for the location section and its divider.
        /// </summary>
        public bool ShowLocation
        {
            get => _showLocation;
            set
            {
                _showLocation = value;
                NotifyPropertyChanged(vm => vm.ShowLocation);
                NotifyPropertyChanged(vm => vm.ShowLocationDivider);
            }
        }
        public bool ShowLocationDivider => !_showLocation;

        /// <summary>
        /// Same pairing for the photos section and its divider.
        /// </summary>
        public bool ShowPhotos
        {
            get => _showPhotos;
            set
            {
                _showPhotos = value;
                NotifyPropertyChanged(vm => vm.ShowPhotos);
                NotifyPropertyChanged(vm => vm.ShowPhotosDivider);
            }
        }
        public bool ShowPhotosDivider => !_showPhotos;

        /// <summary>
        /// The complete section has no divider, so only its own notification is raised.
        /// </summary>
        public bool ShowComplete
        {
            get => _showComplete;
            set
            {
                _showComplete = value;
                NotifyPropertyChanged(vm => vm.ShowComplete);
            }
        }
        /// <summary>
        /// StartSave sets this true when the chosen location requires plate verification.
        /// VerifyPlateNumber and HideVerifyPlateNumber set it back to false.
        /// </summary>
        public bool ShowVerifyPlateNumber
        {
            get => _showVerifyPlateNumber;
            set
            {
                _showVerifyPlateNumber = value;
                NotifyPropertyChanged(vm => vm.ShowVerifyPlateNumber);
            }
        }
        /// <summary>
        /// Defaults to the time of day at construction and is replaced by the chalk start time in
        /// StartNewCitation when a tire chalk is current.
        /// </summary>
        private TimeSpan _chalkTime = DateTime.Now.TimeOfDay;
        public bool CitationComplete
        {
            get => _citationComplete;
            set
            {
                _citationComplete = value;
                NotifyPropertyChanged(vm => vm.CitationComplete);
            }
        }
        /// <summary>
        /// The step icon setters only store the path and notify; the validation handlers and
        /// cancel-step methods decide which path applies.
        /// </summary>
        public string VehicleStepIcon
        {
            get => _vehicleStepIcon;
            set
            {
                _vehicleStepIcon = value;
                NotifyPropertyChanged(vm => vm.VehicleStepIcon);
            }
        }
        public string CitationStepIcon
        {
            get => _citationStepIcon;
            set
            {
                _citationStepIcon = value;
                NotifyPropertyChanged(vm => vm.CitationStepIcon);
            }
        }
        public string LocationStepIcon
        {
            get => _locationStepIcon;
            set
            {
                _locationStepIcon = value;
                NotifyPropertyChanged(vm => vm.LocationStepIcon);
            }
        }
        public string ImagesStepIcon
        {
            get => _imagesStepIcon;
            set
            {
                _imagesStepIcon = value;
                NotifyPropertyChanged(vm => vm.ImagesStepIcon);
            }
        }
        public string CompleteStepIcon
        {
            get => _completeStepIcon;
            set
            {
                _completeStepIcon = value;
                NotifyPropertyChanged(vm => vm.CompleteStepIcon);
            }
        }
        #endregion

        #region Required Field Presentation Properties
        /// <summary>
        /// Set from VehicleValidationResult.InvalidType in HandleVehicleValidation.
        /// </summary>
        public bool VehicleTypeErrorIsVisible
        {
            get => _vehicleTypeErrorIsVisible;
            set
            {
                _vehicleTypeErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.VehicleTypeErrorIsVisible);
            }
        }
        /// <summary>
        /// Make, color and style errors come from the location validation result
        /// (HandleLocationValidation), not from the vehicle step.
        /// </summary>
        public bool VehicleMakeErrorIsVisible
        {
            get => _vehicleMakeErrorIsVisible;
            set
            {
                _vehicleMakeErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.VehicleMakeErrorIsVisible);
            }
        }
        public bool VehicleColorErrorIsVisible
        {
            get => _vehicleColorErrorIsVisible;
            set
            {
                _vehicleColorErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.VehicleColorErrorIsVisible);
            }
        }
        public bool VehicleStyleErrorIsVisible
        {
            get => _vehicleStyleErrorIsVisible;
            set
            {
                _vehicleStyleErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.VehicleStyleErrorIsVisible);
            }
        }
        /// <summary>
        /// Set from CitationValidationResult.InvalidViolation and cleared when the citation step
        /// validates or is cancelled.
        /// </summary>
        public bool ViolationErrorIsVisible
        {
            get => _violationErrorIsVisible;
            set
            {
                _violationErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.ViolationErrorIsVisible);
            }
        }
        /// <summary>
        /// Location and block-number errors are shown only when the location result fails without
        /// flagging the vehicle.
        /// </summary>
        public bool LocationErrorIsVisible
        {
            get => _locationErrorIsVisible;
            set
            {
                _locationErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.LocationErrorIsVisible);
            }
        }
        public bool BlockNumberErrorIsVisible
        {
            get => _blockNumberErrorIsVisible;
            set
            {
                _blockNumberErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.BlockNumberErrorIsVisible);
            }
        }
        /// <summary>
        /// Context and plate image errors come from ImageValidationResult and are cleared when the
        /// photos step is cancelled.
        /// </summary>
        public bool ContextImageErrorIsVisible
        {
            get => _contextImageErrorIsVisible;
            set
            {
                _contextImageErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.ContextImageErrorIsVisible);
            }
        }
        public bool PlateImageErrorIsVisible
        {
            get => _plateImageErrorIsVisible;
            set
            {
                _plateImageErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.PlateImageErrorIsVisible);
            }
        }
        public bool CourtDateErrorIsVisible
        {
            get => _courtDateErrorIsVisible;
            set
            {
                _courtDateErrorIsVisible = value;
                NotifyPropertyChanged(vm => vm.CourtDateErrorIsVisible);
            }
        }
        #endregion

        #region Data Binding Properties
        /// <summary>
        /// Reads and writes the shared selections and also notifies the display-text companion, so
        /// the label updates whenever the object changes.
        /// </summary>
        public Veh_Type_Ref SelectedVehicleType
        {
            get => _selections.VehicleType;
            set
            {
                _selections.VehicleType = value;
                NotifyPropertyChanged(vm => vm.SelectedVehicleType);
                NotifyPropertyChanged(vm => vm.SelectedVehicleTypeText);
            }
        }
        /// <summary>
        /// Returns an empty string instead of null when nothing is selected, so the bound label
        /// shows blank.
        /// </summary>
        public string SelectedVehicleTypeText
        {
            get
            {
                string selectedTypeText = string.Empty;
                if (SelectedVehicleType != null)
                {
                    selectedTypeText = SelectedVehicleType.Type_display_name;
                }
                return selectedTypeText;
            }
        }
        /// <summary>
        /// Besides storing the make, the setter reconciles the model with the loaded vehicle. If
        /// the vehicle has make 5 and model 12, choosing make 7 clears the model, and choosing 5
        /// again restores reference model 12. A null value short-circuits before Vehicle is read
        /// and leaves the model untouched.
        /// </summary>
        public Veh_Make_Ref SelectedVehicleMake
        {
            get => _selections.VehicleMake;
            set
            {
                _selections.VehicleMake = value;
                NotifyPropertyChanged(vm => vm.SelectedVehicleMake);
                NotifyPropertyChanged(vm => vm.SelectedVehicleMakeText);
                if (value != null && Vehicle.Make_Id != null)
                {
                    // A make different from the vehicle's, or a vehicle with no model id, means
                    // the current model cannot belong to the make, so the model is cleared.
                    if (value.Make_id != Vehicle.Make_Id || Vehicle.Model_Id == null)
                    {
                        SelectedVehicleModel = null;
                    }
                    else
                    {
                        SelectedVehicleModel =
                            _applicationInfo.VehicleModels.Where(x => x.model_id == Vehicle.Model_Id).FirstOrDefault();
                    }
                }
            }
        }
        public string SelectedVehicleMakeText
        {
            get
            {
                string selectedMakeText = string.Empty;
                if (SelectedVehicleMake != null)
                {
                    selectedMakeText = SelectedVehicleMake.Make_display_name;
                }
                return selectedMakeText;
            }
        }
        /// <summary>
        /// Can be set directly by the model picker or indirectly through the make setter.
        /// </summary>
        public Veh_Model_Ref SelectedVehicleModel
        {
            get => _selections.VehicleModel;
            set
            {
                _selections.VehicleModel = value;
                NotifyPropertyChanged(vm => vm.SelectedVehicleModel);
                NotifyPropertyChanged(vm => vm.SelectedVehicleModelText);
            }
        }
        public string SelectedVehicleModelText
        {
            get
            {
                string selectedModelText = string.Empty;
                if (SelectedVehicleModel != null)
                {
                    selectedModelText = SelectedVehicleModel.model_display_name;
                }
                return selectedModelText;
            }
        }
        /// <summary>
        /// Color and style follow the same pattern as type: the object is stored in the selections
        /// and its display text is notified alongside.
        /// </summary>
        public Veh_Color_Ref SelectedVehicleColor
        {
            get => _selections.VehicleColor;
            set
            {
                _selections.VehicleColor = value;
                NotifyPropertyChanged(vm => vm.SelectedVehicleColor);
                NotifyPropertyChanged(vm => vm.SelectedVehicleColorText);
            }
        }
        public string SelectedVehicleColorText
        {
            get
            {
                string selectedColorText = string.Empty;
                if (SelectedVehicleColor != null)
                {
                    selectedColorText = SelectedVehicleColor.Color_display_name;
                }
                return selectedColorText;
            }
        }
        public Veh_Style_Ref SelectedVehicleStyle
        {
            get => _selections.VehicleStyle;
            set
            {
                _selections.VehicleStyle = value;
                NotifyPropertyChanged(vm => vm.SelectedVehicleStyle);
                NotifyPropertyChanged(vm => vm.SelectedVehicleStyleText);
            }
        }
        public string SelectedVehicleStyleText
        {
            get
            {
                string selectedStyleText = string.Empty;
                if (SelectedVehicleStyle != null)
                {
                    selectedStyleText = SelectedVehicleStyle.Style_display_name;
                }
                return selectedStyleText;
            }
        }
        /// <summary>
        /// Prefilled from Vehicle_VIN and copied into cit_veh_vin when the citation is populated.
        /// </summary>
        public string VIN
        {
            get => _selections.VIN;
            set
            {
                _selections.VIN = value;
                NotifyPropertyChanged(vm => vm.VIN);
            }
        }
        /// <summary>
        /// A non-empty value makes PopulateCitation look the permit up and link its uid.
        /// </summary>
        public string PermitNumber
        {
            get => _selections.PermitNumber;
            set
            {
                _selections.PermitNumber = value;
                NotifyPropertyChanged(vm => vm.PermitNumber);
            }
        }
        /// <summary>
        /// StartNewCitation fills this from Vehicle.Plate after ResetCitation has blanked it.
        /// </summary>
        public string PlateNumber
        {
            get => _selections.PlateNumber;
            set
            {
                _selections.PlateNumber = value;
                NotifyPropertyChanged(vm => vm.PlateNumber);
            }
        }
        /// <summary>
        /// Replacing the list raises a notification; CalculateCost mutates its items in place.
        /// </summary>
        public List<Cit_Violation_Codes_Ref> Violations
        {
            get => _violations;
            set
            {
                _violations = value;
                NotifyPropertyChanged(vm => vm.Violations);
            }
        }
        /// <summary>
        /// The setter rebuilds the display text before notifying, so the summary matches the new
        /// list. The value must not be null, because SetSelectedViolationText enumerates it.
        /// </summary>
        public List<Cit_Violation_Codes_Ref> SelectedViolations
        {
            get => _selections.Violations;
            set
            {
                _selections.Violations = value;
                SetSelectedViolationText();
                NotifyPropertyChanged(vm => vm.SelectedViolations);
            }
        }
        /// <summary>
        /// StartSave and PopulateCitation read this location's plate-verification and print flags
        /// and its id.
        /// </summary>
        public Cit_Location_Ref SelectedLocation
        {
            get => _selections.Location;
            set
            {
                _selections.Location = value;
                NotifyPropertyChanged(vm => vm.SelectedLocation);
                // The display-text companion has no setter, so it is notified here whenever the
                // location changes.
                NotifyPropertyChanged(vm => vm.SelectedLocationText);
            }
        }
        public string SelectedLocationText
        {
            get
            {
                string selectedLocationText = string.Empty;
                if (SelectedLocation != null)
                {
                    selectedLocationText = SelectedLocation.cit_loc_display_name;
                }
                return selectedLocationText;
            }
        }
        public Cit_Comments_Ref SelectedPublicComment
        {
            get => _selections.PublicComment;
            set
            {
                _selections.PublicComment = value;
                // A cleared comment clears its text too, so the text saved is the chosen one.
                SelectedPublicCommentText = value?.ccom_comment_display;
                NotifyPropertyChanged(vm => vm.SelectedPublicComment);
            }
        }
        /// <summary>
        /// Holds the comment text that PopulateCitation saves; the comment id is always written as
        /// 0. The text can be set on its own, and the comment setter overwrites it.
        /// </summary>
        public string SelectedPublicCommentText
        {
            get => _selectedPublicCommentText;
            set
            {
                _selectedPublicCommentText = value;
                NotifyPropertyChanged(vm => vm.SelectedPublicCommentText);
            }
        }
        /// <summary>
        /// Mirrors the public comment: choosing or clearing the comment also replaces its text.
        /// </summary>
        public Cit_Comments_Ref SelectedPrivateComment
        {
            get => _selections.PrivateComment;
            set
            {
                _selections.PrivateComment = value;
                SelectedPrivateCommentText = value?.ccom_comment_display;
                NotifyPropertyChanged(vm => vm.SelectedPrivateComment);
            }
        }
        public string SelectedPrivateCommentText
        {
            get => _selectedPrivateCommentText;
            set
            {
                _selectedPrivateCommentText = value;
                NotifyPropertyChanged(vm => vm.SelectedPrivateCommentText);
            }
        }
        /// <summary>
        /// Read from settings on every get, so changing the setting takes effect the next time the
        /// view reads the property.
        /// </summary>
        public bool ShowPrivateComments => _settingsService.GetSetting<bool>("ShowPrivateComments");
        public string LocationComment
        {
            get => _selections.LocationComment;
            set
            {
                _selections.LocationComment = value;
                NotifyPropertyChanged(vm => vm.LocationComment);
            }
        }
        /// <summary>
        /// Meter and block numbers are copied into the citation as entered and blanked by
        /// StartNewCitation and CancelLocationStep.
        /// </summary>
        public string MeterNumber
        {
            get => _selections.MeterNumber;
            set
            {
                _selections.MeterNumber = value;
                NotifyPropertyChanged(vm => vm.MeterNumber);
            }
        }
        public string BlockNumber
        {
            get => _selections.BlockNumber;
            set
            {
                _selections.BlockNumber = value;
                NotifyPropertyChanged(vm => vm.BlockNumber);
            }
        }
        /// <summary>
        /// Notifies only when the reference changes; StartNewCitation always assigns a new object,
        /// so each vehicle raises one notification.
        /// </summary>
        public Citations CurrentCitation
        {
            get => _currentCitation;
            set
            {
                if (_currentCitation != value)
                {
                    _currentCitation = value;
                    NotifyPropertyChanged(vm => vm.CurrentCitation);
                }
            }
        }
        /// <summary>
        /// Copied from ApplicationInfo per citation. It narrows the violation list, skips plate
        /// verification in StartSave and makes CalculateCost keep the violation's own cost.
        /// </summary>
        public bool IsNonParking
        {
            get => _selections.IsNonParking;
            set
            {
                _selections.IsNonParking = value;
                NotifyPropertyChanged(vm => vm.IsNonParking);
            }
        }
        /// <summary>
        /// The court date reaches the citation only while this is true.
        /// </summary>
        public bool IsCourtViolation
        {
            get => _selections.IsCourtViolation;
            set
            {
                _selections.IsCourtViolation = value;
                NotifyPropertyChanged(vm => vm.IsCourtViolation);
            }
        }
        public DateTime SelectedCourtDate
        {
            get => _selections.CourtDate;
            set
            {
                _selections.CourtDate = value;
                NotifyPropertyChanged(vm => vm.SelectedCourtDate);
            }
        }
        /// <summary>
        /// True whenever a tire chalk is current when the citation starts; the chalk start time is
        /// then copied into the citation.
        /// </summary>
        public bool IsTimeZoneViolation
        {
            get => _isTimeZoneViolation;
            set
            {
                _isTimeZoneViolation = value;
                NotifyPropertyChanged(vm => vm.IsTimeZoneViolation);
            }
        }
        public TimeSpan ChalkTime
        {
            get => _chalkTime;
            set
            {
                _chalkTime = value;
                NotifyPropertyChanged(vm => vm.ChalkTime);
            }
        }
        public FileImage SelectedSupportingImage
        {
            get => _selectedSupportingImage;
            set
            {
                _selectedSupportingImage = value;
                NotifyPropertyChanged(vm => vm.SelectedSupportingImage);
            }
        }
        /// <summary>
        /// Stored upper-cased so the comparison in VerifyPlateNumber is case-insensitive. Callers
        /// clear it with string.Empty, since a null value cannot be upper-cased.
        /// </summary>
        public string VerifiedPlateNumber
        {
            get => _verifiedPlateNumber;
            set
            {
                _verifiedPlateNumber = value.ToUpper();
                NotifyPropertyChanged(vm => vm.VerifiedPlateNumber);
            }
        }

        /// <summary>
        /// Reads the image through the current DatabaseImage; only SetContextImage raises the
        /// change. ResetCitation installs an empty DatabaseImage rather than null so this getter
        /// has an object to read.
        /// </summary>
        public ImageSource ContextImage => _selections.ContextImage.ImageSource;
        public void SetContextImage(DatabaseImage image)
        {
            _selections.ContextImage = image;
            NotifyPropertyChanged(vm => vm.ContextImage);
        }
        /// <summary>
        /// False once the vehicle carries an existing read: its images come from LoadImagesForRead,
        /// and the context and plate pictures are then locked.
        /// </summary>
        public bool CanChangeImage
        {
            get
            {
                bool change = true;
                if (Vehicle != null && Vehicle.Read != null)
                {
                    change = false;
                }
                return change;
            }
        }
        /// <summary>
        /// Same scheme as ContextImage: read through the DatabaseImage and refreshed only by
        /// SetPlateImage.
        /// </summary>
        public ImageSource PlateImage => _selections.PlateImage.ImageSource;
        public void SetPlateImage(DatabaseImage image)
        {
            _selections.PlateImage = image;
            NotifyPropertyChanged(vm => vm.PlateImage);
        }
        /// <summary>
        /// AddSupportingImage always assigns a new list here, because changing the existing list in
        /// place would raise no notification.
        /// </summary>
        public List<DatabaseImage> SupportingImages
        {
            get => _selections.SupportingImages;
            set
            {
                _selections.SupportingImages = value;
                NotifyPropertyChanged(vm => vm.SupportingImages);
            }
        }
        /// <summary>
        /// Set from the vehicle state's expiration-required flag in UpdateUISelections.
        /// PopulateCitation copies the expiration only while it is true.
        /// </summary>
        public bool PlateExpirationRequired
        {
            get => _selections.PlateExpirationRequired;
            set
            {
                _selections.PlateExpirationRequired = value;
                NotifyPropertyChanged(vm => vm.PlateExpirationRequired);
            }
        }
        /// <summary>
        /// No change notification is raised; the value is only read back when the citation is
        /// populated.
        /// </summary>
        public DateTime SelectedPlateExpiration
        {
            get => _selections.PlateExpiration;
            set => _selections.PlateExpiration = value;
        }
        /// <summary>
        /// Shows a fixed placeholder while the built text is null or empty. Setting an empty string
        /// therefore displays "No violation selected".
        /// </summary>
        public string SelectedViolationText
        {
            get
            {
                string violationText = "No violation selected";
                if (!string.IsNullOrEmpty(_selectedViolationText))
                {
                    violationText = _selectedViolationText;
                }
                return violationText;
            }
            set
            {
                _selectedViolationText = value;
                NotifyPropertyChanged(vm => vm.SelectedViolationText);
            }
        }

        #endregion

        #region Command Properties
        /// <summary>
        /// Each command is created in the constructor and bound to a private handler; the setters
        /// are private so bindings cannot replace them.
        /// </summary>
        public ICommand CancelCommand { get; private set; }
        public ICommand ToggleVehicleCommand { get; private set; }
        public ICommand ToggleCitationCommand { get; private set; }
        public ICommand ToggleLocationCommand { get; private set; }
        public ICommand TogglePhotosCommand { get; private set; }
        public ICommand ToggleCompleteCommand { get; private set; }
        public ICommand IssueCitationCommand { get; private set; }
        public ICommand TakeContextPictureCommand { get; private set; }
        public ICommand TakePlatePictureCommand { get; private set; }
        public ICommand TakeSupportingPictureCommand { get; private set; }
        public ICommand HideVerifyPlateCommand { get; private set; }
        public ICommand VerifyPlateCommand { get; private set; }
        public ICommand ViewContextImageCommand { get; private set; }
        public ICommand ViewPlateImageCommand { get; private set; }
        public ICommand ViewSupportingImageCommand { get; private set; }
        public ICommand CancelCitationStepCommand { get; private set; }
        public ICommand CancelLocationStepCommand { get; private set; }
        public ICommand CancelPhotosStepCommand { get; private set; }
        public ICommand CancelCompleteStepCommand { get; private set; }
        public ICommand SelectViolationCommand { get; private set; }
        public ICommand SelectVehicleTypeCommand { get; private set; }
        public ICommand SelectVehicleMakeCommand { get; private set; }
        public ICommand SelectVehicleModelCommand { get; private set; }
        public ICommand SelectVehicleColorCommand { get; private set; }
        public ICommand SelectVehicleStyleCommand { get; private set; }
        public ICommand SelectPublicCommentCommand { get; private set; }
        public ICommand SelectPrivateCommentCommand { get; private set; }
        public ICommand SelectLocationCommand { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds a fresh selections store, wires every command, subscribes to messages and loads
        /// the full violation list. The new vehicle and citation come later, through the
        /// subscriptions.
        /// </summary>
        public IssueCitationViewModel(ApplicationInfo applicationInfo, ISyncService syncService,
            ILoggingManager loggingManager, INotificationService notificationService,
            IIssueCitationValidator validator, IssueCitationState state, IAPIManager apiManager,
            ILPRDataAccess lprDataAccess, ICitationDataAccess citationDataAccess,
            IZoneDataAccess zoneDataAccess, IPermissionDataAccess permissionDataAccess, IImageService imageService,
            IPrintService printService, IGPSService gpsService, ISettingsService settingsService,
            IVehicleDataAccess vehicleDataAccess, IMapService mapService, IZoneService zoneService,
            IIssueCitationService issueCitationService)
        {
            _applicationInfo = applicationInfo;
            _syncService = syncService;
            // The logger is named after the class, so log lines from this screen can be told
            // apart.
            _logger = loggingManager.GetLogger(nameof(IssueCitationViewModel));
            _notificationService = notificationService;
            _validator = validator;
            _state = state;
            _apiManager = apiManager;
            _lprDataAccess = lprDataAccess;
            _citationDataAccess = citationDataAccess;
            _zoneDataAccess = zoneDataAccess;
            _permissionDataAccess = permissionDataAccess;
            _imageService = imageService;
            _printService = printService;
            _gpsService = gpsService;
            _settingsService = settingsService;
            _vehicleDataAccess = vehicleDataAccess;
            _mapService = mapService;
            _zoneService = zoneService;
            _issueCitationService = issueCitationService;
            // Must exist before any binding or handler runs, since almost every data property
            // dereferences _selections.
            _selections = new IssueCitationSelections();
            CancelCommand = new Command(Cancel);
            ToggleVehicleCommand = new Command(ToggleVehicle);
            ToggleCitationCommand = new Command(ToggleCitation);
            ToggleLocationCommand = new Command(ToggleLocation);
            TogglePhotosCommand = new Command(TogglePhotos);
            ToggleCompleteCommand = new Command(ToggleComplete);
            IssueCitationCommand = new Command(StartSave);
            TakeContextPictureCommand = new Command(TakeContextPicture);
            TakePlatePictureCommand = new Command(TakePlatePicture);
            TakeSupportingPictureCommand = new Command(TakeSupportingPicture);
            HideVerifyPlateCommand = new Command(HideVerifyPlateNumber);
            VerifyPlateCommand = new Command(VerifyPlateNumber);
            ViewContextImageCommand = new Command(ViewContextImage);
            ViewPlateImageCommand = new Command(ViewPlateImage);
            ViewSupportingImageCommand = new Command(ViewSupportingImage);
            CancelCitationStepCommand = new Command(CancelCitationStep);
            CancelLocationStepCommand = new Command(CancelLocationStep);
            CancelPhotosStepCommand = new Command(CancelPhotosStep);
            CancelCompleteStepCommand = new Command(CancelCompleteStep);
            SelectViolationCommand = new Command(SelectViolation);
            SelectVehicleTypeCommand = new Command(SelectVehicleType);
            SelectVehicleMakeCommand = new Command(SelectVehicleMake);
            SelectVehicleModelCommand = new Command(SelectVehicleModel);
            SelectVehicleColorCommand = new Command(SelectVehicleColor);
            SelectVehicleStyleCommand = new Command(SelectVehicleStyle);
            SelectPublicCommentCommand = new Command(SelectPublicComment);
            SelectPrivateCommentCommand = new Command(SelectPrivateComment);
            SelectLocationCommand = new Command(SelectLocation);
            // Subscribed after all commands and fields are ready, so a message arriving
            // immediately finds a usable instance.
            ConfigureMessageSubscriptions();

            // Starts with every violation code; StartNewCitation narrows it for non-parking work.
            Violations = _applicationInfo.CitationViolationCodes;
        }
        #endregion

        /// <summary>
        /// Stores the vehicle first because UpdateUISelections and every later step read Vehicle.
        /// </summary>
        private void UpdateVehicle(VehicleInfo vehicle)
        {
            Vehicle = vehicle;
            UpdateUISelections();
        }

        /// <summary>
        /// Copies the vehicle's attributes into the selections on the UI thread. Each lookup runs
        /// only when the vehicle has that id. A lookup that finds nothing yields null and clears
        /// the selection; for example, Color_Id 3 with no reference color 3 leaves the color empty.
        /// </summary>
        private void UpdateUISelections()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Vehicle.Color_Id != null)
                {
                    SelectedVehicleColor =
                        _applicationInfo.VehicleColors.Where(x => x.Color_id == Vehicle.Color_Id).FirstOrDefault();
                }
                if (Vehicle.Make_Id != null)
                {
                    // Setting the make also runs its model reconciliation, and the model lookup
                    // just below then sets the model again from the vehicle's own id.
                    SelectedVehicleMake = _applicationInfo.VehicleMakes.Where(x => x.Make_id == Vehicle.Make_Id).FirstOrDefault();
                }
                if (Vehicle.Model_Id != null)
                {
                    SelectedVehicleModel =
                        _applicationInfo.VehicleModels.Where(x => x.model_id == Vehicle.Model_Id).FirstOrDefault();
                }
                if (Vehicle.Style_Id != null)
                {
                    SelectedVehicleStyle =
                        _applicationInfo.VehicleStyles.Where(x => x.Style_id == Vehicle.Style_Id).FirstOrDefault();
                }
                if (Vehicle.Type_Id != null)
                {
                    SelectedVehicleType = _applicationInfo.VehicleTypes.Where(x => x.Type_id == Vehicle.Type_Id).FirstOrDefault();
                }
                if (Vehicle.Vehicle_VIN != null)
                {
                    VIN = Vehicle.Vehicle_VIN;
                }
                if (Vehicle.Permit != null)
                {
                    PermitNumber = Vehicle.Permit;
                }
                // Only positive state ids are looked up. An unmatched state leaves
                // PlateExpirationRequired as it was.
                if (Vehicle.State_Id > 0)
                {
                    States_Ref state = _applicationInfo.States.Where(x => x.State_id == Vehicle.State_Id).FirstOrDefault();
                    if (state != null)
                    {
                        PlateExpirationRequired = state.State_is_expiration_required;
                    }
                }
            });
        }

        /// <summary>
        /// Only broadcasts the cancel; whatever listens for it handles leaving the screen.
        /// </summary>
        private void Cancel()
        {
            MessagingCenter.Send(this, "CancelIssueCitation");
        }

        /// <summary>
        /// Each toggle asks the state object to open its section with the current selections. The
        /// outcome returns asynchronously through the validation messages handled below.
        /// </summary>
        private void ToggleVehicle()
        {
            _state.SetState(IssueCitationState.ScreenState.Vehicle, _selections, true);
        }

        private void ToggleCitation()
        {
            _state.SetState(IssueCitationState.ScreenState.Citation, _selections, true);
        }

        private void ToggleLocation()
        {
            _state.SetState(IssueCitationState.ScreenState.Location, _selections, true);
        }

        private void TogglePhotos()
        {
            _state.SetState(IssueCitationState.ScreenState.Images, _selections, true);
        }

        private void ToggleComplete()
        {
            _state.SetState(IssueCitationState.ScreenState.Complete, _selections, true);
        }

        /// <summary>
        /// Prepares the form for the vehicle set by UpdateVehicle, so Vehicle must already be
        /// assigned. It clears old entries, creates a new citation with a fresh uid and
        /// coordinates, keeps or drops the last location depending on the zone, fills vehicle
        /// fields from names, and picks the violation list for parking or non-parking work.
        /// </summary>
        private void StartNewCitation()
        {
            // Sync stays off while a citation is being built; only a successful SaveCitation turns
            // it back on.
            _syncService.CanSync = false;
            // Clears vehicle, comment and image selections first, so the prefill below starts from
            // empty values.
            ResetCitation();
            NonParkingIdentifier = string.Empty;
            PlateNumber = string.Empty;
            MeterNumber = string.Empty;
            BlockNumber = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            GroupName = string.Empty;
            PrimaryAddress = string.Empty;
            City = string.Empty;
            State = string.Empty;
            Zip = string.Empty;
            Birthdate = string.Empty;
            CurrentCitation = new Citations()
            {
                cit_uid = Guid.NewGuid(),
                Attachments = new List<Cit_Attachments>(),
                cit_gps_x = Vehicle.X,
                cit_gps_y = Vehicle.Y
            };
            // A missing or zero vehicle X coordinate means the read had no position, so both
            // coordinates come from device GPS. With Vehicle.X null and Vehicle.Y set, the Y value
            // is still replaced.
            if (CurrentCitation.cit_gps_x == null || CurrentCitation.cit_gps_x == 0)
            {
                CurrentCitation.cit_gps_x = _gpsService.X;
                CurrentCitation.cit_gps_y = _gpsService.Y;
            }
            IsNonParking = _applicationInfo.IsNonParking;
            // In a new zone the previous location and violations cannot apply, so they are
            // cleared. In the same zone the last printed location is reselected by display name,
            // and the previous violations are left selected because ResetCitation does not touch
            // them.
            if (_applicationInfo.LastZone != _applicationInfo.CurrentRestrictionZone)
            {
                SelectedLocation = null;
                SelectedViolations = new List<Cit_Violation_Codes_Ref>();
            }
            else
            {
                SelectedLocation = _applicationInfo.CitationLocations.Where(x => x.cit_loc_display_name == _applicationInfo.LastLocation).FirstOrDefault();
            }
            // Recorded after the comparison, so the next citation compares against this zone.
            _applicationInfo.LastZone = _applicationInfo.CurrentRestrictionZone;
            if (Vehicle != null)
            {
                // With a current chalk, the display names are rebuilt from the vehicle's ids so
                // that the name-based lookups below can match them; any failure is logged and the
                // form continues.
                if (_applicationInfo.CurrentChalk != null)
                {
                    try
                    {
                        Vehicle.Color = _applicationInfo.VehicleColors.Where(s => s.Color_id == Vehicle.Color_Id).Select(s => s.Color_display_name).FirstOrDefault();
                        Vehicle.Make = _applicationInfo.VehicleMakes.Where(s => s.Make_id == Vehicle.Make_Id).Select(s => s.Make_display_name).FirstOrDefault();
                        Vehicle.Model = _applicationInfo.VehicleModels.Where(s => s.model_id == Vehicle.Model_Id).Select(s => s.model_display_name).FirstOrDefault();
                        Vehicle.Type = _applicationInfo.VehicleTypes.Where(s => s.Type_id == Vehicle.Type_Id).Select(s => s.Type_display_name).FirstOrDefault();
                        Vehicle.Style = _applicationInfo.VehicleStyles.Where(s => s.Style_id == Vehicle.Style_Id).Select(s => s.Style_display_name).FirstOrDefault();
                        ChalkTime = _applicationInfo.CurrentChalk.tc_start_datetime.TimeOfDay;
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, nameof(StartNewCitation));
                    }
                }

                // These lookups match by display name, not id; a name with no matching reference
                // entry gives null.
                if (Vehicle.Color != null)
                {
                    SelectedVehicleColor =
                        _applicationInfo.VehicleColors.Where(x => x.Color_display_name == Vehicle.Color).FirstOrDefault();
                }
                if (Vehicle.Make != null)
                {
                    SelectedVehicleMake =
                        _applicationInfo.VehicleMakes.Where(x => x.Make_display_name == Vehicle.Make).FirstOrDefault();
                }
                if (Vehicle.Model != null)
                {
                    SelectedVehicleModel = _applicationInfo.VehicleModels.Where(x => x.model_display_name == Vehicle.Model)
                        .FirstOrDefault();
                }
                if (Vehicle.Style != null)
                {
                    SelectedVehicleStyle = _applicationInfo.VehicleStyles.Where(x => x.Style_display_name == Vehicle.Style)
                        .FirstOrDefault();
                }
                if (Vehicle.Vehicle_VIN != null)
                {
                    VIN = Vehicle.Vehicle_VIN;
                }
                if (Vehicle.Permit != null)
                {
                    PermitNumber = Vehicle.Permit;
                }
                // With no type name, the first default type in display-name order is chosen.
                if (!string.IsNullOrEmpty(Vehicle.Type))
                {
                    SelectedVehicleType = _applicationInfo.VehicleTypes.Where(x => x.Type_display_name == Vehicle.Type)
                                .FirstOrDefault();
                }
                else
                {
                    SelectedVehicleType = _applicationInfo.VehicleTypes.Where(s => s.Type_is_default).OrderBy(a => a.Type_display_name).FirstOrDefault();
                }
                PlateNumber = Vehicle.Plate;
            }

            // The chalk's start time becomes the citation's chalk time; PopulateCitation copies it
            // again before saving.
            IsTimeZoneViolation = _applicationInfo.CurrentChalk != null;
            if (IsTimeZoneViolation)
            {
                CurrentCitation.cit_chalk_datetime = _applicationInfo.CurrentChalk.tc_start_datetime;
            }

            // Non-parking citations may only use codes flagged as field data; parking citations
            // get a copy of the full list.
            if (IsNonParking)
            {
                Violations = _applicationInfo.CitationViolationCodes.Where(f => f.cit_vio_is_field_data).ToList();
            }
            else
            {
                Violations = _applicationInfo.CitationViolationCodes.ToList();
            }
            // Runs after the violation list is chosen and sets the type again: by name when the
            // vehicle has one, otherwise the first default type, or null when none is marked
            // default.
            if (!string.IsNullOrEmpty(Vehicle.Type))
            {
                SelectedVehicleType = _applicationInfo.VehicleTypes.Where(x => x.Type_display_name == Vehicle.Type).FirstOrDefault();
            }
            else
            {
                Veh_Type_Ref typeRef = _applicationInfo.VehicleTypes.Where(s => s.Type_is_default).FirstOrDefault();
                if (typeRef != null)
                {
                    SelectedVehicleType = typeRef;
                }
                else
                {
                    SelectedVehicleType = _applicationInfo.VehicleTypes.Where(s => s.Type_is_default).OrderBy(a => a.Type_display_name).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Clears the per-vehicle entries. Images are replaced with empty DatabaseImage objects so
        /// the image getters keep working. Violations and location are left to StartNewCitation's
        /// zone check.
        /// </summary>
        private void ResetCitation()
        {
            SelectedPublicComment = null;
            SelectedVehicleType = null;
            SelectedVehicleColor = null;
            SelectedVehicleMake = null;
            SelectedVehicleModel = null;
            SelectedVehicleStyle = null;
            SelectedVehicleType = null;
            LocationComment = string.Empty;
            SelectedPrivateComment = null;
            VIN = string.Empty;
            PermitNumber = string.Empty;
            PlateNumber = string.Empty;
            SetPlateImage(new DatabaseImage());
            SetContextImage(new DatabaseImage());
            SupportingImages = new List<DatabaseImage>();
        }

        /// <summary>
        /// Issues the citation in two gated passes. Without a complete form an alert is shown. When
        /// the location needs plate verification on a parking citation that is not yet verified,
        /// the prompt opens and VerifyPlateNumber calls back in. Population is awaited so the
        /// permit lookup finishes before saving.
        /// </summary>
        private async void StartSave()
        {
            if (!CitationComplete)
            {
                UserDialogs.Instance.Alert(AppResources.IncompleteCitationMessage, AppResources.IncompleteCitationTitle,
                    AppResources.OkButtonText);
                return;
            }
            // Example: a location requiring verification, IsNonParking false and no verification
            // yet opens the prompt and stops; after a matching plate the flag is true and this
            // check passes.
            if (SelectedLocation.cit_loc_require_plate_verification && !IsNonParking && !_plateNumberVerified)
            {
                ShowVerifyPlateNumber = true;
                return;
            }
            await PopulateCitation();
            SaveCitation();
        }

        /// <summary>
        /// Captures a photo tagged with the vehicle's hit uid and stores its bytes in the slot
        /// chosen by imageType. A successful result without an image changes nothing, and a failed
        /// result only shows a toast.
        /// </summary>
        private async void TakePicture(ImageType imageType)
        {
            IImageResult result = await _imageService.TakePicture(Vehicle.Hit_uid, imageType);
            if (result.Success)
            {
                if (result.Image != null)
                {
                    byte[] imageBytes = _imageService.GetImageBytes(result.Image.Path);
                    DatabaseImage databaseImage = new DatabaseImage()
                    {
                        ImageBytes = imageBytes,
                    };
                    switch (imageType)
                    {
                        case ImageType.Context:
                            SetContextImage(databaseImage);
                            break;
                        case ImageType.Plate:
                            SetPlateImage(databaseImage);
                            break;
                        case ImageType.Supporting:
                            AddSupportingImage(databaseImage);
                            break;
                    }
                }
            }
            else
            {
                _notificationService.DisplayToast(AppResources.CameraLoadError);
            }
        }

        /// <summary>
        /// Same routing as TakePicture, but the bytes come from an existing image the user picks.
        /// </summary>
        private async void SelectImage(ImageType imageType)
        {
            string imagePath = await _imageService.SelectExistingImage();
            byte[] imageBytes = _imageService.GetImageBytes(imagePath);
            DatabaseImage databaseImage = new DatabaseImage()
            {
                ImageBytes = imageBytes,
            };
            switch (imageType)
            {
                case ImageType.Context:
                    SetContextImage(databaseImage);
                    break;
                case ImageType.Plate:
                    SetPlateImage(databaseImage);
                    break;
                case ImageType.Supporting:
                    AddSupportingImage(databaseImage);
                    break;
            }
        }

        /// <summary>
        /// Puts the new image first, then the existing ones, and assigns a new list so the setter
        /// notifies the view. For example, [A, B] plus C becomes [C, A, B].
        /// </summary>
        private void AddSupportingImage(DatabaseImage image)
        {
            List<DatabaseImage> supportingImages = new List<DatabaseImage>
            {
                image
            };
            if (SupportingImages != null && SupportingImages.Count > 0)
            {
                supportingImages.AddRange(SupportingImages);
            }
            SupportingImages = supportingImages;
        }

        /// <summary>
        /// Locked once the vehicle has a read. Otherwise an action sheet offers camera or library,
        /// and both routes land in the context slot.
        /// </summary>
        private void TakeContextPicture()
        {
            if (!CanChangeImage)
            {
                _notificationService.DisplayToast("Cannot change context image for existing read.");
                return;
            }
            var takePhotoCommand = _imageService.DisplayPhotoActionSheet(
                () => TakePicture(ImageType.Context), () => SelectImage(ImageType.Context));
            takePhotoCommand.Execute(null);
        }

        /// <summary>
        /// Same lock and action sheet as the context picture, routed to the plate slot.
        /// </summary>
        private void TakePlatePicture()
        {
            if (!CanChangeImage)
            {
                _notificationService.DisplayToast("Cannot change plate image for existing read.");
                return;
            }
            var takePhotoCommand = _imageService.DisplayPhotoActionSheet(
                () => TakePicture(ImageType.Plate), () => SelectImage(ImageType.Plate));
            takePhotoCommand.Execute(null);
        }

        /// <summary>
        /// Example: with a limit of 3 and 3 images already attached, only the toast is shown and no
        /// picker opens.
        /// </summary>
        private void TakeSupportingPicture()
        {
            if (SupportingImages.Count < _imageService.SupportingImageLimit)
            {
                var takePhotoCommand = _imageService.DisplayPhotoActionSheet(() => TakePicture(ImageType.Supporting),
                    () => SelectImage(ImageType.Supporting));
                takePhotoCommand.Execute(null);
            }
            else
            {
                _notificationService.DisplayToast(AppResources.MaxSupportingImagesMessage);
            }
        }

        /// <summary>
        /// Copies the vehicle data and the selections into CurrentCitation just before saving. Ids
        /// are written only for non-null selections, so an unselected field keeps whatever the
        /// citation already had.
        /// </summary>
        private async Task PopulateCitation()
        {
            // A ReadTime of DateTime.MinValue means the read was never timestamped, so the current
            // time is stamped and used as the violation date.
            if (Vehicle.ReadTime == DateTime.MinValue)
            {
                Vehicle.ReadTime = DateTime.Now;
            }
            CurrentCitation.cit_violation_date = Vehicle.ReadTime;
            CurrentCitation.cit_veh_read_uid = Vehicle.Hit_uid;
            CurrentCitation.cit_violation_psnl_id = _applicationInfo.Personnel.psnl_id;
            CurrentCitation.cit_veh_license_plate = Vehicle.Plate;
            CurrentCitation.cit_veh_state_id = Vehicle.State_Id;
            CurrentCitation.cit_veh_vin = VIN;
            CurrentCitation.cit_permit_number = PermitNumber;
            if (PlateExpirationRequired)
            {
                CurrentCitation.cit_veh_plate_expiration = SelectedPlateExpiration;
            }
            if (SelectedVehicleType != null)
            {
                CurrentCitation.cit_veh_type_id = SelectedVehicleType.Type_id;
            }
            if (SelectedVehicleMake != null)
            {
                CurrentCitation.cit_veh_make_id = SelectedVehicleMake.Make_id;
            }
            // When no model was picked, the vehicle's own model id is resolved, so a model known
            // from the read still reaches the citation.
            Veh_Model_Ref selectedModel = null;
            if (SelectedVehicleModel != null)
            {
                selectedModel = SelectedVehicleModel;
            }
            else
            {
                selectedModel = _applicationInfo.VehicleModels.Where(s => s.model_id == Vehicle.Model_Id).FirstOrDefault();
            }
            if (selectedModel != null)
            {
                CurrentCitation.cit_veh_model_id = selectedModel.model_id;
            }
            if (SelectedVehicleColor != null)
            {
                CurrentCitation.cit_veh_color_id = SelectedVehicleColor.Color_id;
            }
            if (SelectedVehicleStyle != null)
            {
                CurrentCitation.cit_veh_style_id = SelectedVehicleStyle.Style_id;
            }
            // The permit lookup runs only for a non-empty permit number and is awaited so
            // cit_per_uid is set before SaveCitation serializes the citation.
            if (!string.IsNullOrEmpty(PermitNumber))
            {
                await TryGetPermit();
            }
            if (_applicationInfo.CurrentChalk != null)
            {
                CurrentCitation.cit_chalk_datetime = _applicationInfo.CurrentChalk.tc_start_datetime;
            }
            // Comments are saved as free text with id 0, so an edited text is kept even when it no
            // longer matches the chosen comment.
            CurrentCitation.cit_comment_private = SelectedPrivateCommentText;
            CurrentCitation.cit_comment_private_id = 0;
            CurrentCitation.cit_comment_public = SelectedPublicCommentText;
            CurrentCitation.cit_comment_public_id = 0;
            // A new uid is issued on every population, replacing the one created in
            // StartNewCitation.
            CurrentCitation.cit_uid = Guid.NewGuid();
            // The ticket number is left empty here; the save call returns the identifiers that
            // printing looks up afterwards.
            CurrentCitation.cit_ticket_number = string.Empty;
            CurrentCitation.cit_is_warning = false;
            CurrentCitation.Violations = SelectedViolations;
            if (_selections.IsCourtViolation)
            {
                CurrentCitation.cit_court_date = SelectedCourtDate;
            }
            CurrentCitation.cit_meter_num = MeterNumber;
            CurrentCitation.cit_block_num = BlockNumber;
            CurrentCitation.cit_is_import_candidate = true;
            CurrentCitation.cit_comment_standard = LocationComment;
            CurrentCitation.cit_location = SelectedLocation.cit_loc_id;
            // Only printing locations stamp the issue date and issuing personnel; other locations
            // leave both unset.
            if (SelectedLocation.cit_loc_print_citation)
            {
                CurrentCitation.cit_issued_date = DateTime.Now;
                CurrentCitation.cit_issued_psnl_id = _applicationInfo.Personnel.psnl_id;
            }
        }

        /// <summary>
        /// Links the permit found for PermitNumber. Guid.Empty is stored as null so the citation
        /// carries no link rather than an empty uid, and an exception is logged while leaving the
        /// field as it was.
        /// </summary>
        private async Task TryGetPermit()
        {
            try
            {
                CurrentCitation.cit_per_uid = await _permissionDataAccess.GetPermitID(PermitNumber);
                if (CurrentCitation.cit_per_uid == Guid.Empty)
                {
                    CurrentCitation.cit_per_uid = null;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e, nameof(TryGetPermit));
            }
        }

        /// <summary>
        /// Persists CurrentCitation and finishes the workflow, guarded by IsBusy against double
        /// taps. An empty list of identifiers from the service counts as failure: a toast is shown
        /// and sync stays off. On success the read, images, chalk and vehicle history are updated
        /// before printing, sync is re-enabled and the page is popped.
        /// </summary>
        private async void SaveCitation()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            UserDialogs.Instance.ShowLoading(AppResources.SavingCitationMessage, MaskType.Black);
            // Verification is cleared before saving, so the next citation must verify its plate
            // again whatever the outcome.
            _plateNumberVerified = false;
            VerifiedPlateNumber = string.Empty;
            _logger.Info($"Saving citation: {JsonConvert.SerializeObject(CurrentCitation)}", nameof(SaveCitation));
            // The returned strings are the saved citation identifiers; they are passed to
            // UpdateRead and later loaded one by one for printing.
            List<string> citations = await _issueCitationService.SaveCitation(CurrentCitation);
            if (citations.Count != 0)
            {
                _issueCitationService.UpdateRead(Vehicle.Read, citations);
                await SaveImages();
                _issueCitationService.RemoveTireChalk();
                _issueCitationService.UpdateVehicleCitations(Vehicle, CurrentCitation);
                await BuildCitationForPrinting(SelectedLocation.cit_loc_print_citation, citations.ToArray());
                _syncService.CanSync = true;
                UserDialogs.Instance.HideLoading();
                // Popping only with a non-empty stack avoids leaving a screen that has nothing
                // beneath it.
                if (Navigation.NavigationStack.Count > 0)
                {
                    await Navigation.PopAsync();
                }
            }
            else
            {
                _notificationService.DisplayToast(AppResources.CitationSaveError);
                UserDialogs.Instance.HideLoading();
            }
            IsBusy = false;
        }

        /// <summary>
        /// Saves context, plate and supporting images off the UI thread, keyed by the vehicle's hit
        /// uid. The IsUploaded flag set by LoadImagesForRead is passed on with each image.
        /// </summary>
        private async Task SaveImages()
        {
            await Task.Run(async () =>
            {
                await _imageService.SaveContextImage(_selections.ContextImage.ImageBytes, Vehicle.Hit_uid,
                    _selections.ContextImage.IsUploaded);
                await _imageService.SavePlateImage(_selections.PlateImage.ImageBytes, Vehicle.Hit_uid,
                    _selections.PlateImage.IsUploaded);
                await _imageService.SaveSupportingImages(SupportingImages, Vehicle.Hit_uid);
            });
        }

        /// <summary>
        /// Reloads each saved citation and resolves its location name, which becomes LastLocation
        /// for StartNewCitation's same-zone prefill. It updates the citation count and last date
        /// and, when printing is requested, prints with one retry. Without a configured printer it
        /// alerts and returns from the loop, so any remaining numbers are not processed.
        /// </summary>
        private async Task BuildCitationForPrinting(bool actuallyPrint, string[] citations)
        {
            await Task.Run(async () =>
           {
               foreach (string citationNumber in citations)
               {
                   Citations citation = await _citationDataAccess.GetCitation(citationNumber);
                   if (citation != null)
                   {
                       citation.Location = _applicationInfo.CitationLocations.Where(s => s.cit_loc_id == citation.cit_location).Select(s => s.cit_loc_display_name).FirstOrDefault();
                       if (!string.IsNullOrEmpty(citation.Location))
                       {
                           _applicationInfo.LastLocation = citation.Location;
                       }
                       _applicationInfo.CitationCount++;
                       _applicationInfo.LastCitationDate = DateTime.Now;
                       if (actuallyPrint)
                       {
                           if (string.IsNullOrEmpty(_settingsService.GetSetting<string>("CurrentPrinter")))
                           {
                               UserDialogs.Instance.Alert(AppResources.NoPrinterConfiguredText,
                                   AppResources.NoPrinterConfiguredTitle, AppResources.OkButtonText);
                               return;
                           }
                           UserDialogs.Instance.ShowLoading(AppResources.PrintingMessage, MaskType.Black);
                           CitationPrintFields citationPrintFields = await _printService.GetPrintFieldsFromCitation(citation, false);
                           if (citationPrintFields != null)
                           {
                               IPrintResult printResult = null;
                               try
                               {
                                   _logger.Debug("[Printing] Printing citation", nameof(BuildCitationForPrinting));
                                   // A failed first attempt is retried once; an exception is
                                   // turned into a PrintResult carrying the generic print error
                                   // text, so the toast below always has a message.
                                   printResult = await _printService.PrintCitation(citationPrintFields);
                                   if (!printResult.Success)
                                   {
                                       printResult = await _printService.PrintCitation(citationPrintFields);
                                   }
                               }
                               catch (Exception e)
                               {
                                   _logger.Error(e, nameof(BuildCitationForPrinting));
                                   printResult = new PrintResult()
                                   {
                                       Error = AppResources.PrintErrorMessage
                                   };
                               }
                               if (!printResult.Success)
                               {
                                   _notificationService.DisplayToast(printResult.Error);
                               }
                           }
                           UserDialogs.Instance.HideLoading();
                       }
                   }
                   else
                   {
                       // A number that cannot be loaded is logged and reported as a print error,
                       // and the loop continues with the next number.
                       _logger.Error($"Could not load citation {citationNumber} from database.", nameof(BuildCitationForPrinting));
                       _notificationService.DisplayToast(AppResources.PrintErrorMessage);
                   }
               }
           });
        }
        /// <summary>
        /// Refreshes the cost, late fee and days-until-late on the matching item in Violations.
        /// Non-parking citations keep the values already on the passed item, which is usually that
        /// same object because ViolationSelected takes items from Violations. Parking citations
        /// query the cost by violation id, plate and state and use the first result; a null result
        /// shows a toast.
        /// </summary>
        public async void CalculateCost(Cit_Violation_Codes_Ref violation)
        {
            if (IsNonParking)
            {
                Cit_Violation_Codes_Ref originalViolation =
                            Violations.Where(s => s.cit_vio_id == violation.cit_vio_id).FirstOrDefault();
                originalViolation.Cost = violation.Cost;
                originalViolation.LateFee = violation.LateFee;
                originalViolation.DaysUntilLate = violation.DaysUntilLate;
            }
            else
            {
                List<Cit_Violation_Codes_Ref> result = await _citationDataAccess.GetViolationCost(violation.cit_vio_id, Vehicle.Plate, Vehicle.State, false);
                if (result != null)
                {
                    Cit_Violation_Codes_Ref resultViolation = result.FirstOrDefault();
                    Cit_Violation_Codes_Ref originalViolation =
                            Violations.Where(s => s.cit_vio_id == violation.cit_vio_id).FirstOrDefault();
                    originalViolation.Cost = resultViolation.Cost;
                    originalViolation.LateFee = resultViolation.LateFee;
                    originalViolation.DaysUntilLate = resultViolation.DaysUntilLate;
                }
                else
                {
                    _notificationService.DisplayToast(AppResources.ViolationCostCalculationError);
                }
            }
        }

        /// <summary>
        /// A valid vehicle step marks the icon valid, hides the type error and re-reads visibility,
        /// since the state may have opened another section. An invalid one only shows the flagged
        /// error and marks the icon, leaving the layout unchanged.
        /// </summary>
        private void HandleVehicleValidation(VehicleValidationResult result)
        {
            if (result.IsValid)
            {
                VehicleStepIcon = ValidIconPath;
                VehicleTypeErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                VehicleTypeErrorIsVisible = result.InvalidType;
                VehicleStepIcon = InvalidIconPath;
            }
        }

        /// <summary>
        /// Same pattern for the citation step, driven by the violation flag.
        /// </summary>
        private void HandleCitationValidation(CitationValidationResult result)
        {
            if (result.IsValid)
            {
                CitationStepIcon = ValidIconPath;
                ViolationErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                ViolationErrorIsVisible = result.InvalidViolation;
                CitationStepIcon = InvalidIconPath;
            }
        }

        /// <summary>
        /// A location result can also reject vehicle details. In that case the vehicle icon and the
        /// make, color and style errors are set and the layout is refreshed; otherwise only the
        /// location and block-number errors and the location icon change.
        /// </summary>
        private void HandleLocationValidation(LocationValidationResult result)
        {
            if (result.IsValid)
            {
                LocationStepIcon = ValidIconPath;
                VehicleMakeErrorIsVisible = false;
                VehicleColorErrorIsVisible = false;
                VehicleStyleErrorIsVisible = false;
                LocationErrorIsVisible = false;
                BlockNumberErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                if (result.InvalidVehicle)
                {
                    VehicleStepIcon = InvalidIconPath;
                    VehicleMakeErrorIsVisible = result.InvalidVehicleMake;
                    VehicleColorErrorIsVisible = result.InvalidVehicleColor;
                    VehicleStyleErrorIsVisible = result.InvalidVehicleStyle;
                    UpdateUIState();
                }
                else
                {
                    LocationErrorIsVisible = result.InvalidLocation;
                    BlockNumberErrorIsVisible = result.InvalidBlockNumber;
                    LocationStepIcon = InvalidIconPath;
                }
            }
        }

        /// <summary>
        /// Same pattern for the photos step, with separate flags for the context and plate images.
        /// </summary>
        private void HandleImageValidation(ImageValidationResult result)
        {
            if (result.IsValid)
            {
                ImagesStepIcon = ValidIconPath;
                ContextImageErrorIsVisible = false;
                PlateImageErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                ContextImageErrorIsVisible = result.InvalidContextImage;
                PlateImageErrorIsVisible = result.InvalidPlateImage;
                ImagesStepIcon = InvalidIconPath;
            }
        }

        private void HandleCompleteStateChanged()
        {
            UpdateUIState();
        }

        /// <summary>
        /// Copies the expanded flags and the completion flag from the state object. Each setter
        /// notifies, so the whole form redraws from one source.
        /// </summary>
        private void UpdateUIState()
        {
            IssueCitationVisibility visibility = _state.GetVisibility();
            ShowVehicle = visibility.VehicleExpanded;
            ShowCitation = visibility.CitationExpanded;
            ShowLocation = visibility.LocationExpanded;
            ShowPhotos = visibility.ImagesExpanded;
            ShowComplete = visibility.CompleteExpanded;
            CitationComplete = _state.CitationComplete;
        }

        /// <summary>
        /// Clears with string.Empty because the setter upper-cases its value.
        /// </summary>
        private void HideVerifyPlateNumber()
        {
            VerifiedPlateNumber = string.Empty;
            ShowVerifyPlateNumber = false;
        }

        /// <summary>
        /// Accepts the entry if it matches the plate or, when present, the VIN, ignoring case;
        /// "abc123" matches the plate "Abc123". A match closes the prompt and re-runs StartSave,
        /// which now passes the gate. A mismatch sends "VehiclePlateMismatch" for the view, and an
        /// empty entry does nothing.
        /// </summary>
        private void VerifyPlateNumber()
        {
            if (!string.IsNullOrEmpty(VerifiedPlateNumber))
            {
                if (VerifiedPlateNumber.ToUpper() == Vehicle.Plate.ToUpper() ||
                    (Vehicle.Vehicle_VIN != null && VerifiedPlateNumber.ToUpper() == Vehicle.Vehicle_VIN.ToUpper()))
                {
                    _plateNumberVerified = true;
                    ShowVerifyPlateNumber = false;
                    StartSave();
                    return;
                }
                MessagingCenter.Send(this, "VehiclePlateMismatch");
            }
        }

        /// <summary>
        /// Six screens can send a vehicle under the same message name, and each handler runs the
        /// same sequence. UpdateVehicle must come before StartNewCitation, which reads Vehicle. The
        /// map path also loads the read's images last, after ResetCitation has cleared the image
        /// slots.
        /// </summary>
        private void ConfigureMessageSubscriptions()
        {
            MessagingCenter.Subscribe<VehicleDetailsViewModel, VehicleInfo>(this, "LoadCitationVehicleDetails",
                (sender, args) =>
                {
                    UpdateVehicle(args);
                    StartNewCitation();
                    DisplayGPSWarning();
                    DisplayZoneDoesNotAllowCitations();
                });
            MessagingCenter.Subscribe<SharedPermitHitDetailsViewModel, VehicleInfo>(this, "LoadCitationVehicleDetails",
                (sender, args) =>
                {
                    UpdateVehicle(args);
                    StartNewCitation();
                    DisplayGPSWarning();
                    DisplayZoneDoesNotAllowCitations();
                });
            MessagingCenter.Subscribe<SearchViewModel, VehicleInfo>(this, "LoadCitationVehicleDetails",
                (sender, args) =>
                {
                    UpdateVehicle(args);
                    StartNewCitation();
                    DisplayGPSWarning();
                    DisplayZoneDoesNotAllowCitations();
                });
            MessagingCenter.Subscribe<TireChalkReviewViewModel, VehicleInfo>(this, "LoadCitationVehicleDetails",
                (sender, args) =>
                {
                    UpdateVehicle(args);
                    StartNewCitation();
                    DisplayGPSWarning();
                    DisplayZoneDoesNotAllowCitations();
                });
            MessagingCenter.Subscribe<HistoryViewModel, VehicleInfo>(this, "LoadCitationVehicleDetails",
                (sender, args) =>
                {
                    UpdateVehicle(args);
                    StartNewCitation();
                    DisplayGPSWarning();
                    DisplayZoneDoesNotAllowCitations();
                });
            MessagingCenter.Subscribe<MapViewModel, VehicleInfo>(this, "LoadCitationVehicleDetails",
                (sender, args) =>
                {
                    UpdateVehicle(args);
                    StartNewCitation();
                    DisplayGPSWarning();
                    DisplayZoneDoesNotAllowCitations();
                    LoadImagesForRead();
                });
            // Results from IssueCitationState are routed to the handlers that set icons, error
            // flags and visibility.
            MessagingCenter.Subscribe<IssueCitationState, VehicleValidationResult>(
                this, "VehicleValidationResult", (sender, args) => { HandleVehicleValidation(args); });
            MessagingCenter.Subscribe<IssueCitationState, CitationValidationResult>(
                this, "CitationValidationResult", (sender, args) => { HandleCitationValidation(args); });
            MessagingCenter.Subscribe<IssueCitationState, LocationValidationResult>(
                this, "LocationValidationResult", (sender, args) => { HandleLocationValidation(args); });
            MessagingCenter.Subscribe<IssueCitationState, ImageValidationResult>(
                this, "ImageValidationResult", (sender, args) => { HandleImageValidation(args); });
            MessagingCenter.Subscribe<IssueCitationState>(
                this, "CompleteStateChanged", (sender) => { HandleCompleteStateChanged(); });
        }

        /// <summary>
        /// Shows the context image in a modal viewer, handing over a new DatabaseImage that holds
        /// only the bytes. The page is built before LoadImage is sent, so anything it subscribes to
        /// during construction can receive the image.
        /// </summary>
        private async void ViewContextImage()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            if (_selections.ContextImage != null)
            {
                Page imageViewer = PageFactory.CreatePage(typeof(ImageDetailsViewModel));
                DatabaseImage databaseImage = new DatabaseImage
                {
                    ImageBytes = _selections.ContextImage.ImageBytes
                };
                MessagingCenter.Send(new ViewImageMessage { Image = databaseImage }, "LoadImage");
                await Navigation.PushModalAsync(imageViewer);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Same flow as ViewContextImage, for the plate image.
        /// </summary>
        private async void ViewPlateImage()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            if (_selections.PlateImage != null)
            {
                Page imageViewer = PageFactory.CreatePage(typeof(ImageDetailsViewModel));
                DatabaseImage databaseImage = new DatabaseImage
                {
                    ImageBytes = _selections.PlateImage.ImageBytes
                };
                MessagingCenter.Send(new ViewImageMessage { Image = databaseImage }, "LoadImage");
                await Navigation.PushModalAsync(imageViewer);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Does nothing until a supporting image is selected; the selected FileImage is sent as it
        /// is.
        /// </summary>
        private async void ViewSupportingImage()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            if (SelectedSupportingImage != null)
            {
                Page imageViewer = PageFactory.CreatePage(typeof(ImageDetailsViewModel));
                MessagingCenter.Send(new ViewImageMessage { Image = SelectedSupportingImage }, "LoadImage");
                await Navigation.PushModalAsync(imageViewer);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Cancelling the citation step clears the comments but keeps the selected violations. It
        /// resets the icon and error, moves the state back to the vehicle section and redraws.
        /// </summary>
        private void CancelCitationStep()
        {
            SelectedPublicComment = null;
            SelectedPrivateComment = null;
            CitationStepIcon = CitationStepIconPath;
            ViolationErrorIsVisible = false;
            _state.SetState(IssueCitationState.ScreenState.Vehicle, _selections, false);
            UpdateUIState();
        }

        /// <summary>
        /// Clears every location entry and its errors, then steps back to the citation section.
        /// </summary>
        private void CancelLocationStep()
        {
            SelectedLocation = null;
            LocationComment = string.Empty;
            MeterNumber = string.Empty;
            BlockNumber = string.Empty;
            LocationStepIcon = LocationStepIconPath;
            LocationErrorIsVisible = false;
            BlockNumberErrorIsVisible = false;
            _state.SetState(IssueCitationState.ScreenState.Citation, _selections, false);
            UpdateUIState();
        }

        /// <summary>
        /// Context and plate images are wiped only when they did not come from an existing read.
        /// Supporting images are always cleared before stepping back to the location section.
        /// </summary>
        private void CancelPhotosStep()
        {
            if (Vehicle.Read == null)
            {
                SetContextImage(new DatabaseImage());
                SetPlateImage(new DatabaseImage());
            }
            SupportingImages = new List<DatabaseImage>();
            ImagesStepIcon = ImageStepIconPath;
            ContextImageErrorIsVisible = false;
            PlateImageErrorIsVisible = false;
            _state.SetState(IssueCitationState.ScreenState.Location, _selections, false);
            UpdateUIState();
        }

        /// <summary>
        /// Only moves back to the photos section; no entries are cleared.
        /// </summary>
        private void CancelCompleteStep()
        {
            _state.SetState(IssueCitationState.ScreenState.Images, _selections, false);
            UpdateUIState();
        }

        /// <summary>
        /// Runs off the UI thread. The shared DisplayingGPSAlert flag keeps overlapping vehicle
        /// loads from stacking alerts. The warning appears only when the zone enforces GPS, the
        /// vehicle point is outside its polygon, the zone is not "No Zone" and OverrideGPS is off;
        /// any one of these false shows nothing.
        /// </summary>
        private async void DisplayGPSWarning()
        {
            await Task.Run(async () =>
            {
                if (!_applicationInfo.DisplayingGPSAlert)
                {
                    _applicationInfo.DisplayingGPSAlert = true;
                    bool overrideGPS = _settingsService.GetSetting<bool>("OverrideGPS");
                    bool enforceGPS = _applicationInfo.CurrentRestrictionZone.pr_gps_enforced;
                    bool inPolygon = await _mapService.IsInPolygon(Vehicle.X, Vehicle.Y);
                    bool hasZone = _applicationInfo.CurrentRestrictionZone.pr_name != "No Zone";

                    if (enforceGPS && !inPolygon && hasZone && !overrideGPS)
                    {
                        await UserDialogs.Instance.AlertAsync(AppResources.OutOfPolygonMessage,
                        AppResources.GPSWarningTitle, AppResources.OkButtonText);
                    }
                    _applicationInfo.DisplayingGPSAlert = false;
                }
            });
        }
        /// <summary>
        /// Asks whether the current zone allows citations, then warns once at a time using the
        /// shared DisplayingZoneDoesNotAllowCitations flag; a zone that allows them shows nothing.
        /// </summary>
        private async void DisplayZoneDoesNotAllowCitations()
        {
            await Task.Run(async () =>
            {
                bool hasEnforcementProfile =
                    await _zoneService.CheckZoneAllowsCitations(_applicationInfo.CurrentRestrictionZone.pr_uid);
                if (!_applicationInfo.DisplayingZoneDoesNotAllowCitations && !hasEnforcementProfile)
                {
                    _applicationInfo.DisplayingZoneDoesNotAllowCitations = true;
                    await UserDialogs.Instance.AlertAsync(AppResources.ZoneAlertConfigurationWarningMessage,
                    AppResources.ZoneAlertConfigurationWarningTitle, AppResources.OkButtonText);
                    _applicationInfo.DisplayingZoneDoesNotAllowCitations = false;
                }
            });
        }

        /// <summary>
        /// Opens the violation picker filtered by the personnel location setting. The
        /// AllowMultiViolations setting decides whether the picker returns a collection or a single
        /// item, and ViolationSelected reads the same setting to cast its sender.
        /// </summary>
        private void SelectViolation()
        {
            Guid locationGuid = _settingsService.GetSetting<Guid>("PersonnelLocation");
            SearchableListType searchableListType = new SearchableListType
            {
                Type = SearchableListType.ListType.Violation,
                Title = AppResources.ViolationsTitle,
                LocationGuid = locationGuid
            };
            Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                searchableListType, ViolationSelected, _settingsService.GetSetting<bool>("AllowMultiViolations"));
            Navigation.PushModalAsync(searchableList);
        }

        /// <summary>
        /// Maps the picked ids back to items in Violations; ids not in that list, such as codes
        /// filtered out for non-parking work, are dropped. Cost refreshes start without being
        /// awaited, so costs may arrive after the selection is stored.
        /// </summary>
        private void ViolationSelected(object sender, EventArgs e)
        {
            List<Cit_Violation_Codes_Ref> selectedViolations = new List<Cit_Violation_Codes_Ref>();
            if (_settingsService.GetSetting<bool>("AllowMultiViolations"))
            {

                foreach (SearchableListItem violation in (ObservableCollection<SearchableListItem>)sender)
                {
                    Cit_Violation_Codes_Ref tempViolation = Violations.Where(x => x.cit_vio_id == violation.Id).FirstOrDefault();
                    if (tempViolation != null)
                    {
                        selectedViolations.Add(tempViolation);
                    }
                }
            }
            else
            {
                SearchableListItem violation = (SearchableListItem)sender;
                Cit_Violation_Codes_Ref tempViolation = Violations.Where(x => x.cit_vio_id == violation.Id).FirstOrDefault();
                if (tempViolation != null)
                {
                    selectedViolations.Add(tempViolation);
                }
            }
            foreach (Cit_Violation_Codes_Ref violation in selectedViolations)
            {
                CalculateCost(violation);
            }
            SelectedViolations = selectedViolations;
        }

        /// <summary>
        /// Puts a blank line after each violation name and trims the end. Two violations, A and B,
        /// give A, a blank line, then B. An empty selection gives an empty string, which the getter
        /// shows as the placeholder.
        /// </summary>
        private void SetSelectedViolationText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Cit_Violation_Codes_Ref violation in SelectedViolations)
            {
                sb.AppendLine(violation.cit_vio_display_name);
                sb.AppendLine();
            }
            SelectedViolationText = sb.ToString().Trim();
        }

        /// <summary>
        /// The busy flag prevents a second picker while the first push is in progress; it is
        /// cleared once the page is pushed, not when a choice is made.
        /// </summary>
        private async void SelectVehicleType()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                SearchableListType searchableListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.VehicleType,
                    Title = AppResources.VehicleTypesTitle
                };
                Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                    searchableListType, VehicleTypeSelected);
                await Navigation.PushModalAsync(searchableList);
                IsBusy = false;
            }
        }

        /// <summary>
        /// An id with no matching reference type yields null. The assignment is moved to the UI
        /// thread because the setter raises binding notifications.
        /// </summary>
        private void VehicleTypeSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            Veh_Type_Ref type = _applicationInfo.VehicleTypes.Where(x => x.Type_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedVehicleType = type;
            });
        }

        private async void SelectVehicleMake()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                SearchableListType searchableListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.VehicleMake,
                    Title = AppResources.VehicleMakesTitle
                };
                Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                    searchableListType, VehicleMakeSelected);
                await Navigation.PushModalAsync(searchableList);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Setting the make here also runs the model reconciliation in SelectedVehicleMake.
        /// </summary>
        private void VehicleMakeSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            Veh_Make_Ref make = _applicationInfo.VehicleMakes.Where(x => x.Make_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedVehicleMake = make;
            });
        }

        /// <summary>
        /// The model picker needs a make, whose id is passed as DependencyId to limit the list;
        /// without a make only a toast is shown.
        /// </summary>
        private async void SelectVehicleModel()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                if (SelectedVehicleMake != null)
                {
                    SearchableListType searchableListType = new SearchableListType
                    {
                        Type = SearchableListType.ListType.VehicleModel,
                        Title = AppResources.VehicleModelsTitle,
                        DependencyId = SelectedVehicleMake.Make_id
                    };
                    Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                        searchableListType, VehicleModelSelected);
                    await Navigation.PushModalAsync(searchableList);
                    IsBusy = false;
                }
                else
                {
                    _notificationService.DisplayToast(AppResources.NoVehicleMakeSelectedError);
                    IsBusy = false;
                }
            }
        }
        private void VehicleModelSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            Veh_Model_Ref model = _applicationInfo.VehicleModels.Where(x => x.model_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedVehicleModel = model;
            });
        }

        private async void SelectVehicleColor()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                SearchableListType searchableListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.VehicleColor,
                    Title = AppResources.VehicleColorsTitle
                };
                Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                    searchableListType, VehicleColorSelected);
                await Navigation.PushModalAsync(searchableList);
                IsBusy = false;
            }
        }

        private void VehicleColorSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            Veh_Color_Ref color = _applicationInfo.VehicleColors.Where(x => x.Color_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedVehicleColor = color;
            });
        }

        private async void SelectVehicleStyle()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                SearchableListType searchableListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.VehicleStyle,
                    Title = AppResources.VehicleStylesTitle
                };
                Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                    searchableListType, VehicleStyleSelected);
                await Navigation.PushModalAsync(searchableList);
                IsBusy = false;
            }
        }

        private void VehicleStyleSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            Veh_Style_Ref style = _applicationInfo.VehicleStyles.Where(x => x.Style_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedVehicleStyle = style;
            });
        }

        private async void SelectPublicComment()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                SearchableListType searchableListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.PublicComment,
                    Title = AppResources.PublicCommentsTitle
                };
                Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                    searchableListType, PublicCommentSelected);
                await Navigation.PushModalAsync(searchableList);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reloads all active comments for each pick and matches by id. Setting the comment also
        /// replaces its editable text through the setter.
        /// </summary>
        private async void PublicCommentSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            List<Cit_Comments_Ref> comments = await _citationDataAccess.GetCommentsAllActive();
            Cit_Comments_Ref comment = comments.Where(x => x.ccom_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedPublicComment = comment;
            });
        }

        private async void SelectPrivateComment()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                SearchableListType searchableListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.PrivateComment,
                    Title = AppResources.PrivateCommentsTitle
                };
                Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                    searchableListType, PrivateCommentSelected);
                await Navigation.PushModalAsync(searchableList);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Same lookup as the public comment, stored as the private comment and its text.
        /// </summary>
        private async void PrivateCommentSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            List<Cit_Comments_Ref> comments = await _citationDataAccess.GetCommentsAllActive();
            Cit_Comments_Ref comment = comments.Where(x => x.ccom_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedPrivateComment = comment;
            });
        }

        /// <summary>
        /// The location picker is limited to the current restriction zone through DependencyGuid.
        /// </summary>
        private async void SelectLocation()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                SearchableListType searchableListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.Location,
                    Title = AppResources.LocationsTitle,
                    DependencyGuid = _applicationInfo.CurrentRestrictionZone.pr_uid
                };
                Page searchableList = PageFactory.CreateSearchableList(typeof(SearchableListViewModel),
                    searchableListType, LocationSelected);
                await Navigation.PushModalAsync(searchableList);
                IsBusy = false;
            }
        }

        private void LocationSelected(object sender, EventArgs e)
        {
            SearchableListItem item = (SearchableListItem)sender;
            Cit_Location_Ref location = _applicationInfo.CitationLocations.Where(x => x.cit_loc_id == item.Id).FirstOrDefault();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedLocation = location;
            });
        }

        /// <summary>
        /// For a vehicle with an existing read, loads the read's stored images and sorts them by
        /// purpose, matching the ImageType name. The first context and plate images fill their
        /// slots, and every supporting image is prepended, so [S1, S2] ends up as [S2, S1]. All are
        /// flagged as already uploaded, and SaveImages passes that flag to the image service.
        /// </summary>
        private async void LoadImagesForRead()
        {
            if (Vehicle.Read != null)
            {
                List<LPR_Image> images = await _lprDataAccess.GetImagesForReadLive(Vehicle.Read.read_uid);
                LPR_Image contextImage = images.Where(x => x.image_purpose == ImageType.Context.ToString()).FirstOrDefault();
                SetContextImage(new DatabaseImage()
                {
                    ImageBytes = contextImage.image_data,
                    IsUploaded = true
                });
                LPR_Image plateImage = images.Where(x => x.image_purpose == ImageType.Plate.ToString()).FirstOrDefault();
                SetPlateImage(new DatabaseImage()
                {
                    ImageBytes = plateImage.image_data,
                    IsUploaded = true
                });
                foreach (LPR_Image image in images.Where(x => x.image_purpose == ImageType.Supporting.ToString()).ToList())
                {
                    AddSupportingImage(new DatabaseImage()
                    {
                        ImageBytes = image.image_data,
                        IsUploaded = true
                    });
                }
            }
        }
    }
}
