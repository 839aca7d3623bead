/*
 * Runs a four-step form (vehicle, customer, assist, complete) that records a motorist assist.
 * Every picker and text field reads and writes one shared selections object, and error flags and
 * step icons are shown per field. Step changes go to MotorAssistState: the toggle commands pass it
 * the current selections, and the view model reacts to validation results and
 * "CompleteStateChanged" messages sent by a MotorAssistState, copying the expanded flags with
 * UpdateUIState. Vehicle details come in by message and are matched onto the pickers, and the
 * signature comes back by message after a capture request. Saving builds a MAPP record and a
 * linked signature record, inserts them, and on success opens the finish page and broadcasts the
 * new entry.
 */
using PelsaZa.Model.Interfaces;
using PelsaZa.Data.Model;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.Factories;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Keeps no step logic of its own beyond clearing fields on cancel; which section is expanded
    /// and whether a step passes validation are decided by the shared MotorAssistState and reported
    /// back to the handlers below.
    /// </summary>
    public class MotorAssistViewModel : ViewModelBase<MotorAssistViewModel>, IViewModel
    {
        /// <summary>
        /// Step controller that each toggle and cancel method calls, and that UpdateUIState reads
        /// expansion flags and completion status from.
        /// </summary>
        private readonly MotorAssistState _state;
        private readonly ApplicationInfo _applicationInfo;
        private readonly IMAPPDataAccess _mappDataAccess;
        private readonly ICustomerDataAccess _customerDataAccess;
        private readonly IImageService _imageService;
        private readonly INotificationService _notificationService;

        private bool _isBusy;
        /// <summary>
        /// Single store behind all Selected*, name, id, VIN, permit and signer properties; it is
        /// passed to every SetState call, so the state sees exactly what the bound controls show.
        /// </summary>
        MotorAssistSelections _selections;

        #region Vehicle Info

        /// <summary>
        /// Starts as the step-number image; HandleVehicleValidation replaces it with the valid or
        /// invalid image.
        /// </summary>
        private string _vehicleStepIcon = VehicleStepIconPath;
        public string VehicleStepIcon
        {
            get => _vehicleStepIcon;
            set
            {
                _vehicleStepIcon = value;
                NotifyPropertyChanged(m => m.VehicleStepIcon);
            }
        }

        #endregion // Vehicle Info

        #region Customer Info

        /// <summary>
        /// Starts as the step-number image; customer validation swaps it, and CancelCustomerStep
        /// puts the step-number image back.
        /// </summary>
        private string _customerStepIcon = CustomerStepIconPath;
        public string CustomerStepIcon
        {
            get => _customerStepIcon;
            set
            {
                _customerStepIcon = value;
                NotifyPropertyChanged(m => m.CustomerStepIcon);
            }
        }

        #endregion // Customer Info

        #region MotorAssist Info

        /// <summary>
        /// Starts as the step-number image; assist validation swaps it, and CancelMotorAssistStep
        /// restores it.
        /// </summary>
        private string _motorAssistStepIcon = MotorAssistStepIconPath;
        public string MotorAssistStepIcon
        {
            get => _motorAssistStepIcon;
            set
            {
                _motorAssistStepIcon = value;
                NotifyPropertyChanged(m => m.MotorAssistStepIcon);
            }
        }

        #endregion // MotorAssist Info

        #region Complete Info

        private string _completeStepIcon = CompleteStepIconPath;
        public string CompleteStepIcon
        {
            get => _completeStepIcon;
            set
            {
                _completeStepIcon = value;
                NotifyPropertyChanged(m => m.CompleteStepIcon);
            }
        }

        #endregion // Complete Info

        /// <summary>
        /// Only the vehicle section starts expanded. After that, all four Show flags are
        /// overwritten together by UpdateUIState from the state's visibility.
        /// </summary>
        private bool _showVehicle = true;
        public bool ShowVehicle
        {
            get => _showVehicle;
            set
            {
                _showVehicle = value;
                NotifyPropertyChanged(m => m.ShowVehicle);
                // The divider property is computed from ShowVehicle and has no setter of its own,
                // so its change must be raised here or bindings to it would go stale.
                NotifyPropertyChanged(m => m.ShowVehicleDivider);
            }
        }

        /// <summary>
        /// A divider shows exactly when its section is collapsed; for example, ShowVehicle false
        /// gives true here.
        /// </summary>
        public bool ShowVehicleDivider => !ShowVehicle;

        private bool _showCustomer = false;
        public bool ShowCustomer
        {
            get => _showCustomer;
            set
            {
                _showCustomer = value;
                NotifyPropertyChanged(m => m.ShowCustomer);
                NotifyPropertyChanged(m => m.ShowCustomerDivider);
            }
        }

        public bool ShowCustomerDivider => !ShowCustomer;

        private bool _showMotorAssist = false;
        public bool ShowMotorAssist
        {
            get => _showMotorAssist;
            set
            {
                _showMotorAssist = value;
                NotifyPropertyChanged(m => m.ShowMotorAssist);
                NotifyPropertyChanged(m => m.ShowMotorAssistDivider);
            }
        }

        public bool ShowMotorAssistDivider => !ShowMotorAssist;

        private bool _showComplete = false;
        public bool ShowComplete
        {
            get => _showComplete;
            set
            {
                _showComplete = value;
                NotifyPropertyChanged(m => m.ShowComplete);
                NotifyPropertyChanged(m => m.ShowCompleteDivider);
            }
        }

        public bool ShowCompleteDivider => !ShowComplete;

        /// <summary>
        /// Mirrors _state.MotorAssistComplete and is refreshed only in UpdateUIState.
        /// </summary>
        private bool _motorAssistComplete = false;
        public bool MotorAssistComplete
        {
            get => _motorAssistComplete;
            set
            {
                _motorAssistComplete = value;
                NotifyPropertyChanged(m => m.MotorAssistComplete);
            }
        }

        /// <summary>
        /// Each *ErrorIsVisible flag for the vehicle, customer and assist steps is copied from the
        /// matching Invalid* value of a failed validation result. It is cleared when that step
        /// validates or, for the customer and assist steps, when the step is cancelled.
        /// </summary>
        private bool _vehicleTypeErrorIsVisible = false;
        public bool VehicleTypeErrorIsVisible
        {
            get => _vehicleTypeErrorIsVisible;
            set
            {
                _vehicleTypeErrorIsVisible = value;
                NotifyPropertyChanged(m => m.VehicleTypeErrorIsVisible);
            }
        }

        private bool _vehicleMakeErrorIsVisible = false;
        public bool VehicleMakeErrorIsVisible
        {
            get => _vehicleMakeErrorIsVisible;
            set
            {
                _vehicleMakeErrorIsVisible = value;
                NotifyPropertyChanged(m => m.VehicleMakeErrorIsVisible);
            }
        }

        private bool _vehicleModelErrorIsVisible = false;
        public bool VehicleModelErrorIsVisible
        {
            get => _vehicleModelErrorIsVisible;
            set
            {
                _vehicleModelErrorIsVisible = value;
                NotifyPropertyChanged(m => m.VehicleModelErrorIsVisible);
            }
        }

        private bool _vehicleColorErrorIsVisible = false;
        public bool VehicleColorErrorIsVisible
        {
            get => _vehicleColorErrorIsVisible;
            set
            {
                _vehicleColorErrorIsVisible = value;
                NotifyPropertyChanged(m => m.VehicleColorErrorIsVisible);
            }
        }

        private bool _vehicleStyleErrorIsVisible = false;
        public bool VehicleStyleErrorIsVisible
        {
            get => _vehicleStyleErrorIsVisible;
            set
            {
                _vehicleStyleErrorIsVisible = value;
                NotifyPropertyChanged(m => m.VehicleStyleErrorIsVisible);
            }
        }

        /// <summary>
        /// Set only by ValidateSignature when a capture comes back with no signature.
        /// </summary>
        private bool _signatureErrorIsVisible = false;
        public bool SignatureErrorIsVisible
        {
            get => _signatureErrorIsVisible;
            set
            {
                _signatureErrorIsVisible = value;
                NotifyPropertyChanged(m => m.SignatureErrorIsVisible);
            }
        }

        private bool _signersNameErrorIsVisible = false;
        /// <summary>
        /// Set only by ValidateSignature, from whether SignersName is null or empty.
        /// </summary>
        public bool SignersNameErrorIsVisible
        {
            get => _signersNameErrorIsVisible;
            set
            {
                _signersNameErrorIsVisible = value;
                NotifyPropertyChanged(m => m.SignersNameErrorIsVisible);
            }
        }

        private bool _signatureInfoErrorIsVisible = false;
        /// <summary>
        /// Differs from SignatureErrorIsVisible: this one follows the InvalidSignature value of the
        /// customer validation result.
        /// </summary>
        public bool SignatureInfoErrorIsVisible
        {
            get => _signatureInfoErrorIsVisible;
            set
            {
                _signatureInfoErrorIsVisible = value;
                NotifyPropertyChanged(m => m.SignatureInfoErrorIsVisible);
            }
        }

        private bool _serviceErrorIsVisible = false;
        public bool ServiceErrorIsVisible
        {
            get => _serviceErrorIsVisible;
            set
            {
                _serviceErrorIsVisible = value;
                NotifyPropertyChanged(m => m.ServiceErrorIsVisible);
            }
        }

        private bool _locationErrorIsVisible = false;
        public bool LocationErrorIsVisible
        {
            get => _locationErrorIsVisible;
            set
            {
                _locationErrorIsVisible = value;
                NotifyPropertyChanged(m => m.LocationErrorIsVisible);
            }
        }

        private bool _customerTypeErrorIsVisible = false;
        public bool CustomerTypeErrorIsVisible
        {
            get => _customerTypeErrorIsVisible;
            set
            {
                _customerTypeErrorIsVisible = value;
                NotifyPropertyChanged(m => m.CustomerTypeErrorIsVisible);
            }
        }

        private bool _firstNameErrorIsVisible = false;
        public bool FirstNameErrorIsVisible
        {
            get => _firstNameErrorIsVisible;
            set
            {
                _firstNameErrorIsVisible = value;
                NotifyPropertyChanged(m => m.FirstNameErrorIsVisible);
            }
        }

        private bool _lastNameErrorIsVisible = false;
        public bool LastNameErrorIsVisible
        {
            get => _lastNameErrorIsVisible;
            set
            {
                _lastNameErrorIsVisible = value;
                NotifyPropertyChanged(m => m.LastNameErrorIsVisible);
            }
        }

        private bool _primaryIdErrorIsVisible = false;
        public bool PrimaryIdErrorIsVisible
        {
            get => _primaryIdErrorIsVisible;
            set
            {
                _primaryIdErrorIsVisible = value;
                NotifyPropertyChanged(m => m.PrimaryIdErrorIsVisible);
            }
        }

        private bool _showSignatureCapture;
        /// <summary>
        /// Opened by ToggleSignatureCapture and closed by CancelSignature or by a ValidateSignature
        /// call where both checks pass.
        /// </summary>
        public bool ShowSignatureCapture
        {
            get => _showSignatureCapture;
            set
            {
                _showSignatureCapture = value;
                NotifyPropertyChanged(m => m.ShowSignatureCapture);
            }
        }

        List<Veh_Type_Ref> _vehicleTypes;
        public List<Veh_Type_Ref> VehicleTypes{
            get => _vehicleTypes;
            set
            {
                _vehicleTypes = value;
                NotifyPropertyChanged(m => m.VehicleTypes);
            }
        }
        /// <summary>
        /// The selected-item properties have no backing field of their own; they go through
        /// _selections so SetState and SaveMotorAssist see the same values the pickers show.
        /// </summary>
        public Veh_Type_Ref SelectedVehicleType {
            get => _selections.VehicleType;
            set
            {
                _selections.VehicleType = value;
                NotifyPropertyChanged(m => m.SelectedVehicleType);
            }
        }

        List<Veh_Make_Ref> _vehicleMakes;
        public List<Veh_Make_Ref> VehicleMakes
        {
            get => _vehicleMakes;
            set
            {
                _vehicleMakes = value;
                NotifyPropertyChanged(m => m.VehicleMakes);
            }
        }
        public Veh_Make_Ref SelectedVehicleMake {
            get => _selections.VehicleMake;
            set
            {
                _selections.VehicleMake = value;
                NotifyPropertyChanged(m => m.SelectedVehicleMake);

                // Choosing a make narrows VehicleModels to models whose model_make_id equals the
                // make's Make_id. For example, Make_id 7 leaves only models with model_make_id 7.
                // A null make leaves the earlier model list as it was, and the current model
                // selection is not touched here.
                if (SelectedVehicleMake != null)
                {
                    // Filters the full model list held by ApplicationInfo each time, not the
                    // current VehicleModels, so switching makes never shrinks the pool.
                    VehicleModels = _applicationInfo.VehicleModels.Where(m => m.model_make_id == SelectedVehicleMake.Make_id).ToList();
                }
            }
        }

        List<Veh_Model_Ref> _vehicleModels;
        public List<Veh_Model_Ref> VehicleModels
        {
            get => _vehicleModels;
            set
            {
                _vehicleModels = value;
                NotifyPropertyChanged(m => m.VehicleModels);
            }
        }
        public Veh_Model_Ref SelectedVehicleModel {
            get => _selections.VehicleModel;
            set
            {
                _selections.VehicleModel = value;
                NotifyPropertyChanged(m => m.SelectedVehicleModel);
            }
        }

        List<Veh_Color_Ref> _vehicleColors;
        public List<Veh_Color_Ref> VehicleColors
        {
            get => _vehicleColors;
            set
            {
                _vehicleColors = value;
                NotifyPropertyChanged(m => m.VehicleColors);
            }
        }
        public Veh_Color_Ref SelectedVehicleColor {
            get => _selections.VehicleColor;
            set
            {
                _selections.VehicleColor = value;
                NotifyPropertyChanged(m => m.SelectedVehicleColor);
            }
        }

        List<Veh_Style_Ref> _vehicleStyles;
        public List<Veh_Style_Ref> VehicleStyles
        {
            get => _vehicleStyles;
            set
            {
                _vehicleStyles = value;
                NotifyPropertyChanged(m => m.VehicleStyles);
            }
        }
        public Veh_Style_Ref SelectedVehicleStyle {
            get => _selections.VehicleStyle;
            set
            {
                _selections.VehicleStyle = value;
                NotifyPropertyChanged(m => m.SelectedVehicleStyle);
            }
        }

        /// <summary>
        /// Filled from the incoming vehicle in UpdateUISelections when the vehicle carries a VIN.
        /// </summary>
        public string VIN {
            get => _selections.VIN;
            set
            {
                _selections.VIN = value;
                NotifyPropertyChanged(m => m.VIN);
            }
        }
        public string PermitNumber {
            get => _selections.PermitNumber;
            set
            {
                _selections.PermitNumber = value;
                NotifyPropertyChanged(m => m.PermitNumber);
            }
        }

        /// <summary>
        /// Loaded asynchronously in LoadLookups, so it stays null until the customer data access
        /// call completes.
        /// </summary>
        List<Customer_Subclassification> _customerSubclassifications;
        public List<Customer_Subclassification> CustomerSubclassifications
        {
            get => _customerSubclassifications;
            set
            {
                _customerSubclassifications = value;
                NotifyPropertyChanged(m => m.CustomerSubclassifications);
            }
        }

        public Customer_Subclassification SelectedSubclassification {
            get => _selections.CustomerSubclassification;
            set {
                _selections.CustomerSubclassification = value;
                NotifyPropertyChanged(m => m.SelectedSubclassification);
            }
        }

        /// <summary>
        /// FirstName, LastName and PrimaryId feed the MAPP record in SaveMotorAssist; PrimaryId
        /// fills two of its columns.
        /// </summary>
        public string FirstName {
            get => _selections.FirstName;
            set {
                _selections.FirstName = value;
                NotifyPropertyChanged(m => m.FirstName);
            }
        }

        public string LastName {
            get => _selections.LastName;
            set {
                _selections.LastName = value;
                NotifyPropertyChanged(m => m.LastName);
            }
        }

        public string PrimaryId {
            get => _selections.PrimaryId;
            set {
                _selections.PrimaryId = value;
                NotifyPropertyChanged(m => m.PrimaryId);
            }
        }

        /// <summary>
        /// Loaded asynchronously from the MAPP data access in LoadLookups; the selected entry
        /// supplies mapp_type_uid on save.
        /// </summary>
        List<MAPP_Type> _services;
        public List<MAPP_Type> Services
        {
            get => _services;
            set
            {
                _services = value;
                NotifyPropertyChanged(m => m.Services);
            }
        }
        public MAPP_Type SelectedService {
            get => _selections.Service;
            set {
                _selections.Service = value;
                NotifyPropertyChanged(m => m.SelectedService);
            }
        }

        List<Lots> _locations;
        public List<Lots> Locations
        {
            get => _locations;
            set
            {
                _locations = value;
                NotifyPropertyChanged(m => m.Locations);
            }
        }

        /// <summary>
        /// Its lot_id is written to mapp_Lot_ID on save.
        /// </summary>
        public Lots SelectedLocation {
            get => _selections.Location;
            set {
                _selections.Location = value;
                NotifyPropertyChanged(m => m.SelectedLocation);
            }
        }

        /// <summary>
        /// Checked for null or empty by ValidateSignature before the capture panel may close.
        /// </summary>
        public string SignersName {
            get => _selections.SignersName;
            set {
                _selections.SignersName = value;
                NotifyPropertyChanged(m => m.SignersName);
            }
        }


        /// <summary>
        /// Each command field is assigned once in the constructor, and the public properties only
        /// expose it.
        /// </summary>
        ICommand _toggleVehicleCommand;
        public ICommand ToggleVehicleCommand => _toggleVehicleCommand;

        ICommand _toggleCustomerCommand;
        public ICommand ToggleCustomerCommand => _toggleCustomerCommand;

        ICommand _toggleMotorAssistCommand;
        public ICommand ToggleMotorAssistCommand => _toggleMotorAssistCommand;

        ICommand _toggleCompleteCommand;
        public ICommand ToggleCompleteCommand => _toggleCompleteCommand;

        ICommand _saveMotorAssistCommand;
        public ICommand SaveMotorAssistCommand => _saveMotorAssistCommand;

        ICommand _showSignatureCaptureCommand;
        public ICommand ShowSignatureCaptureCommand => _showSignatureCaptureCommand;

        ICommand _saveSignatureCommand;
        public ICommand SaveSignatureCommand => _saveSignatureCommand;

        ICommand _cancelSignatureCommand;
        public ICommand CancelSignatureCommand => _cancelSignatureCommand;

        ICommand _cancelCommand;
        public ICommand CancelCommand => _cancelCommand;

        ICommand _cancelCustomerStepCommand;
        public ICommand CancelCustomerStepCommand => _cancelCustomerStepCommand;

        ICommand _cancelMotorAssistStepCommand;
        public ICommand CancelMotorAssistStepCommand => _cancelMotorAssistStepCommand;

        ICommand _cancelCompleteStepCommand;
        public ICommand CancelCompleteStepCommand => _cancelCompleteStepCommand;

        /// <summary>
        /// Assigned from outside; SaveMotorAssist pushes and pops pages through it, so it must be
        /// set before a save runs.
        /// </summary>
        public INavigation Navigation { get; set; }
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                NotifyPropertyChanged(m => m.IsBusy);
            }
        }

        /// <summary>
        /// Set only by UpdateVehicle from the "LoadVehicleDetails" message. UpdateUISelections and
        /// SaveMotorAssist read its members directly, so a vehicle must have arrived before either
        /// runs.
        /// </summary>
        public VehicleInfo Vehicle { get; set; }

        const string VehicleStepIconPath = "step1.png";
        const string CustomerStepIconPath = "step2.png";
        const string MotorAssistStepIconPath = "step3.png";
        const string CompleteStepIconPath = "step4.png";

        /// <summary>
        /// Step icons switch to these images once a validation result for that step comes in.
        /// </summary>
        const string InvalidIconPath = "invalid.png";
        const string ValidIconPath = "valid.png";

        public MotorAssistViewModel(MotorAssistState state,
                                    ApplicationInfo applicationInfo,
                                    IMAPPDataAccess mappDataAccess,
                                    ICustomerDataAccess customerDataAccess,
                                    IImageService imageService,
                                    INotificationService notificationService)
        {
            _state = state;
            _applicationInfo = applicationInfo;
            _mappDataAccess = mappDataAccess;
            _customerDataAccess = customerDataAccess;
            _imageService = imageService;
            _notificationService = notificationService;

            // Created before the commands and lookups because every Selected* getter reads through
            // it.
            _selections = new MotorAssistSelections();

            _toggleVehicleCommand = new Command(ToggleVehicle);
            _toggleCustomerCommand = new Command(ToggleCustomer);
            _toggleMotorAssistCommand = new Command(ToggleMotorAssist);
            _toggleCompleteCommand = new Command(ToggleComplete);
            _saveMotorAssistCommand = new Command(SaveMotorAssist);
            _showSignatureCaptureCommand = new Command(ToggleSignatureCapture);
            _saveSignatureCommand = new Command(CaptureSignature);
            _cancelSignatureCommand = new Command(CancelSignature);
            _cancelCommand = new Command(Cancel);
            _cancelCustomerStepCommand = new Command(CancelCustomerStep);
            _cancelMotorAssistStepCommand = new Command(CancelMotorAssistStep);
            _cancelCompleteStepCommand = new Command(CancelCompleteStep);

            // LoadLookups is not awaited. It returns at its first incomplete await, so
            // subscriptions are registered while Services and CustomerSubclassifications are still
            // loading.
            LoadLookups();
            ConfigureMessageSubscriptions();
        }

        /// <summary>
        /// The four vehicle lookups and Locations are assigned at once from ApplicationInfo.
        /// Services and then CustomerSubclassifications arrive after their awaited calls, one after
        /// the other, and the constructor does not wait for them.
        /// </summary>
        async void LoadLookups()
        {
            VehicleTypes = _applicationInfo.VehicleTypes;
            VehicleMakes = _applicationInfo.VehicleMakes;
            VehicleColors = _applicationInfo.VehicleColors;
            VehicleStyles = _applicationInfo.VehicleStyles;
            Services = await _mappDataAccess.GetMAPPTypes();
            Locations = _applicationInfo.Lots;
            CustomerSubclassifications = await _customerDataAccess.GetCustomerSubClasses();
        }

        /// <summary>
        /// Handler for the "LoadVehicleDetails" message: it stores the vehicle and copies its ids
        /// onto the pickers.
        /// </summary>
        void UpdateVehicle(VehicleInfo vehicle)
        {
            Vehicle = vehicle;
            UpdateUISelections();
        }

        void UpdateUISelections()
        {
            // All of these setters raise change notifications for bound controls, so the whole
            // block is posted to the main thread and runs later rather than inside the message
            // handler.
            Device.BeginInvokeOnMainThread(() => { 

            if (Vehicle.Color_Id != null)
                SelectedVehicleColor = VehicleColors.Where(x => x.Color_id == Vehicle.Color_Id).FirstOrDefault();

            // The make is chosen before the model because the make setter rebuilds VehicleModels.
            // The model lookup then searches only that make's models: with Make_Id 7 and Model_Id
            // 42, the model is found only if model 42 has model_make_id 7.
            if (Vehicle.Make_Id != null)
                SelectedVehicleMake = VehicleMakes.Where(x => x.Make_id == Vehicle.Make_Id).FirstOrDefault();

            if (Vehicle.Model_Id != null)
                SelectedVehicleModel = VehicleModels.Where(x => x.model_id == Vehicle.Model_Id).FirstOrDefault();

            if (Vehicle.Style_Id != null)
                SelectedVehicleStyle = VehicleStyles.Where(x => x.Style_id == Vehicle.Style_Id).FirstOrDefault();

            if (Vehicle.Type_Id != null)
                SelectedVehicleType = VehicleTypes.Where(x => x.Type_id == Vehicle.Type_Id).FirstOrDefault();

            // The VIN and permit are copied only when present, so values already entered stay when
            // the vehicle has none.
            if (Vehicle.Vehicle_VIN != null)
                VIN = Vehicle.Vehicle_VIN;

            if (Vehicle.Permit != null)
                PermitNumber = Vehicle.Permit;

            });

        }

        void ConfigureMessageSubscriptions()
        {
            // MessagingCenter matches on both the sender type and the message name. A
            // "LoadVehicleDetails" message sent by any type other than VehicleDetailsViewModel, or
            // without a VehicleInfo payload, never reaches this handler.
            MessagingCenter.Subscribe<VehicleDetailsViewModel, VehicleInfo>(this, "LoadVehicleDetails", (sender, args) =>
            {
                UpdateVehicle(args);
            });

            // Validation results come back from a MotorAssistState sender after the toggle
            // commands call SetState. Only the valid branch of each handler refreshes section
            // visibility.
            MessagingCenter.Subscribe<MotorAssistState, VehicleValidationResult>(this, "VehicleValidationResult", (sender, args) =>
            {
                HandleVehicleValidation(args);
            });
            MessagingCenter.Subscribe<MotorAssistState, CustomerValidationResult>(this, "CustomerValidationResult", (sender, args) =>
            {
                HandleCustomerValidation(args);
            });
            MessagingCenter.Subscribe<MotorAssistState, MotorAssistValidationResult>(this, "MotorAssistValidationResult", (sender, args) =>
            {
                HandleMotorAssistValidation(args);
            });
            // A plain state change with no validation payload only refreshes visibility and
            // completion.
            MessagingCenter.Subscribe<MotorAssistState>(this, "CompleteStateChanged", (sender) =>
            {
                UpdateUIState();
            });

            // The reply to CaptureSignature: the payload is the message object itself, carrying
            // the captured signature stream or null.
            MessagingCenter.Subscribe<ICaptureSignatureMessage>(this, "SaveSignature", (sender) =>
            {
                ValidateSignature(sender);
            });
        }

        /// <summary>
        /// The four toggle methods pass true as SetState's third argument, while the step-cancel
        /// methods use the two-argument form. None of them refreshes the UI directly; that waits
        /// for the state's reply message.
        /// </summary>
        void ToggleVehicle()
        {
            _state.SetState(MotorAssistState.ScreenState.Vehicle, _selections, true);
        }

        void ToggleCustomer()
        {
            _state.SetState(MotorAssistState.ScreenState.Customer, _selections, true);
        }

        void ToggleMotorAssist()
        {
            _state.SetState(MotorAssistState.ScreenState.MotorAssist, _selections, true);
        }

        void ToggleComplete()
        {
            _state.SetState(MotorAssistState.ScreenState.Complete, _selections, true);
        }

        /// <summary>
        /// On success every vehicle error is hidden, the icon turns valid, and sections are
        /// refreshed from the state. On failure each flag mirrors its result field and sections
        /// keep their current expansion. For example, a result where only InvalidVehicleMake is
        /// true shows just the make error.
        /// </summary>
        void HandleVehicleValidation(VehicleValidationResult result)
        {
            if (result.IsValid)
            {
                VehicleStepIcon = ValidIconPath;
                VehicleTypeErrorIsVisible = false;
                VehicleMakeErrorIsVisible = false;
                VehicleModelErrorIsVisible = false;
                VehicleColorErrorIsVisible = false;
                VehicleStyleErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                VehicleTypeErrorIsVisible = result.InvalidType;
                VehicleMakeErrorIsVisible = result.InvalidVehicleMake;
                VehicleModelErrorIsVisible = result.InvalidVehicleModel;
                VehicleColorErrorIsVisible = result.InvalidVehicleColor;
                VehicleStyleErrorIsVisible = result.InvalidVehicleStyle;

                VehicleStepIcon = InvalidIconPath;
            }
        }

        /// <summary>
        /// Same pattern as the vehicle handler. It also clears or sets SignatureInfoErrorIsVisible,
        /// but leaves the signature capture flags to ValidateSignature.
        /// </summary>
        void HandleCustomerValidation(CustomerValidationResult result)
        {
            if (result.IsValid)
            {
                CustomerStepIcon = ValidIconPath;
                CustomerTypeErrorIsVisible = false;
                FirstNameErrorIsVisible = false;
                LastNameErrorIsVisible = false;
                PrimaryIdErrorIsVisible = false;
                SignatureInfoErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                CustomerTypeErrorIsVisible = result.InvalidCustomerType;
                FirstNameErrorIsVisible = result.InvalidFirstName;
                LastNameErrorIsVisible = result.InvalidLastName;
                PrimaryIdErrorIsVisible = result.InvalidPrimaryId;
                SignatureInfoErrorIsVisible = result.InvalidSignature;

                CustomerStepIcon = InvalidIconPath;
            }
        }

        /// <summary>
        /// Covers only the service and location pickers; success refreshes sections from the state.
        /// </summary>
        void HandleMotorAssistValidation(MotorAssistValidationResult result)
        {
            if (result.IsValid)
            {
                MotorAssistStepIcon = ValidIconPath;
                ServiceErrorIsVisible = false;
                LocationErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                ServiceErrorIsVisible = result.InvalidService;
                LocationErrorIsVisible = result.InvalidLocation;

                MotorAssistStepIcon = InvalidIconPath;
            }
        }

        /// <summary>
        /// Visibility is read fresh from the state each time, and each Show setter also raises its
        /// divider change, so one call updates all eight section bindings plus completion.
        /// </summary>
        void UpdateUIState()
        {
            var visibility = _state.GetVisibility();
            ShowVehicle = visibility.VehicleExpanded;
            ShowCustomer = visibility.CustomerExpanded;
            ShowMotorAssist = visibility.MotorAssistExpanded;
            ShowComplete = visibility.CompleteExpanded;

            MotorAssistComplete = _state.MotorAssistComplete;
        }

        void ToggleSignatureCapture()
        {
            ShowSignatureCapture = true;
        }

        /// <summary>
        /// Only asks the signature control to capture; the result returns through the
        /// "SaveSignature" subscription into ValidateSignature.
        /// </summary>
        void CaptureSignature()
        {
            MessagingCenter.Send<ICaptureSignatureMessage>(new CaptureSignatureMessage(), "CaptureSignature");
        }

        void CancelSignature()
        {
            ShowSignatureCapture = false;
        }

        /// <summary>
        /// Both checks always run so the signature and signer-name errors can appear together. The
        /// stream is stored in _selections as soon as it is non-null, even if the name check then
        /// fails. The panel closes only when both pass. For example, a signature with an empty
        /// SignersName stores the signature, shows the name error and keeps the panel open.
        /// </summary>
        void ValidateSignature(ICaptureSignatureMessage signature)
        {
            bool isValid = true;

            if (signature.Signature == null)
            {
                SignatureErrorIsVisible = true;
                isValid = false;
            }
            else
            {
                SignatureErrorIsVisible = false;
                _selections.Signature = signature.Signature;
            }

            if(string.IsNullOrEmpty(SignersName))
            {
                SignersNameErrorIsVisible = true;
                isValid = false;
            }
            else
            {
                SignersNameErrorIsVisible = false;
            }

            if (isValid)
            {
                ShowSignatureCapture = false;
            }
        }

        /// <summary>
        /// The IsBusy check drops a second tap while an earlier save is still awaiting the insert.
        /// Vehicle, Location, Service and Personnel are used without checks, so the earlier steps
        /// must have filled them.
        /// </summary>
        async void SaveMotorAssist()
        {
            var dialogs = Acr.UserDialogs.UserDialogs.Instance;       

            if (IsBusy)
                return;

            IsBusy = true;
            dialogs.ShowLoading(AppResources.SavingMotorAssistMessage, Acr.UserDialogs.MaskType.Black);

            // The entry's new UID is also the foreign key of the signature record built below.
            // PrimaryId fills both mapp_Employee_DL and mapp_Number. Arrived and TimeStamp come
            // from two separate reads of the local clock.
            var newMappEntry = new MAPP
            {
                mapp_UID = Guid.NewGuid(),
                mapp_Arrived = DateTime.Now,
                mapp_Is_Active = true,
                mapp_TimeStamp = DateTime.Now,
                mapp_prsnl_id = _applicationInfo.Personnel.psnl_id,
                mapp_First = _selections.FirstName,
                mapp_Last = _selections.LastName,
                mapp_Employee_DL = _selections.PrimaryId,
                mapp_State = Vehicle.State,
                mapp_State_ID = Vehicle.State_Id,
                mapp_Plate = Vehicle.Plate,
                mapp_Number = _selections.PrimaryId,
                mapp_Lot_ID = _selections.Location.lot_id,
                mapp_Type_UID = _selections.Service.mapp_type_uid
            };

            // A Guid.Empty vehicle id is treated the same as a missing one, so the entry is saved
            // with no linked vehicle.
            if (Vehicle.Veh_uid != null && Vehicle.Veh_uid != Guid.Empty)
            {
                newMappEntry.mapp_Vehicle_ID = Vehicle.Veh_uid;
            }
            else
            {
                newMappEntry.mapp_Vehicle_ID = null;
            }

            // The captured stream is turned into bytes for storage; the record starts as not
            // uploaded and points back to the entry through mapp_uid.
            byte[] signature = _imageService.GetByteArrayFromStream(_selections.Signature);

            var mappSignature = new MAPP_Signatures
            {
                mapp_signature = signature,
                mapp_signature_is_uploaded = false,
                mapp_signature_uid = Guid.NewGuid(),
                mapp_uid = newMappEntry.mapp_UID
            };

            // InsertMAPP reports success as a bool. On true the finish screen opens with the new
            // assist and the page beneath it is popped; on false a toast is shown and the page
            // stays open with the entered data, so the save can be tried again.
            var mappInserted = await _mappDataAccess.InsertMAPP(newMappEntry, mappSignature, _applicationInfo.Personnel.psnl_full_name);

            // Order on success: toast, open the finish page modally, pop the form page beneath it,
            // then broadcast "LoadMotorAssist" with the saved entry so listeners get the record
            // that was just inserted.
            if (mappInserted)
            {
                _notificationService.DisplayToast(AppResources.MotorAssistSaveMessage);
                await Navigation.PushModalAsync(PageFactory.CreatePage(typeof(FinishMotorAssistViewModel)));
                await Navigation.PopAsync();
                MessagingCenter.Send(this, "LoadMotorAssist", newMappEntry);
            }
            else
            {
                _notificationService.DisplayToast(AppResources.MotorAssistSaveError);
            }

            // Reached on both outcomes, so the loading overlay closes and a failed save can be
            // retried.
            dialogs.HideLoading();
            IsBusy = false;
        }

        /// <summary>
        /// Sends "CancelMotorAssist" with no payload; closing or resetting the form is up to
        /// whoever subscribes.
        /// </summary>
        void Cancel()
        {
            MessagingCenter.Send(this, "CancelMotorAssist");
        }

        /// <summary>
        /// Clears the customer fields through their properties so bound inputs empty too. The
        /// signature has no bound property, so it is cleared in _selections directly. The icon goes
        /// back to the step image, the customer errors are hidden, the state moves back to the
        /// vehicle step, and visibility is refreshed here instead of waiting for a message.
        /// </summary>
        void CancelCustomerStep()
        {
            SelectedSubclassification = null;
            FirstName = string.Empty;
            LastName = string.Empty;
            PrimaryId = string.Empty;
            SignersName = string.Empty;
            _selections.Signature = null;

            CustomerStepIcon = CustomerStepIconPath;

            CustomerTypeErrorIsVisible = false;
            FirstNameErrorIsVisible = false;
            LastNameErrorIsVisible = false;
            PrimaryIdErrorIsVisible = false;
            SignatureInfoErrorIsVisible = false;

            _state.SetState(MotorAssistState.ScreenState.Vehicle, _selections);
            UpdateUIState();
        }

        /// <summary>
        /// Drops the service and location choices and their errors, restores the step icon, returns
        /// the state to the customer step and refreshes sections at once.
        /// </summary>
        void CancelMotorAssistStep()
        {
            SelectedService = null;
            SelectedLocation = null;
            MotorAssistStepIcon = MotorAssistStepIconPath;
            ServiceErrorIsVisible = false;
            LocationErrorIsVisible = false;

            _state.SetState(MotorAssistState.ScreenState.Customer, _selections);
            UpdateUIState();
        }

        /// <summary>
        /// The complete step holds no fields, so cancelling only moves the state back to the assist
        /// step and refreshes sections.
        /// </summary>
        void CancelCompleteStep()
        {
            _state.SetState(MotorAssistState.ScreenState.MotorAssist, _selections);
            UpdateUIState();
        }
    }
}
