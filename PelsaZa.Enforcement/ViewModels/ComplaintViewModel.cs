/*
 * Runs a four-step complaint form: the field values live in one ComplaintSelections object, and
 * each step's visibility comes from the shared ComplaintState. The toggle and cancel commands pass
 * the target step and the selections to ComplaintState.SetState. ComplaintState replies through
 * MessagingCenter messages, which mark step icons valid or invalid and call UpdateUIState to copy
 * its visibility flags into the bound Show* properties. The incident date is picked on a modal
 * DateTimePickerViewModel page, which posts the result back as a "DateTimeSelected" message.
 * Saving sends the complaint email and, on success, clears every field and step through ResetUI.
 */
using PelsaZa.Mobile.UI.ViewModels;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Enforcement.Views;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.Factories;
using SimpleMvvmToolkit.Express;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// View model for the complaint form; its commands are wired and its message subscriptions
    /// registered in the constructor, so it reacts to messages as soon as it exists.
    /// </summary>
    public class ComplaintViewModel : ViewModelBase<ComplaintViewModel>, IViewModel
    {
        #region Private Properties

        /// <summary>
        /// Decides which step is expanded and whether the complaint is complete; this class only
        /// asks it through SetState, GetVisibility, ComplaintComplete and ResetState.
        /// </summary>
        private readonly ComplaintState _state;
        private readonly IEmailDataAccess _emailDataAccess;
        private readonly INotificationService _notificationService;
        /// <summary>
        /// Guards the async commands so a second tap while a modal push or email send is still
        /// awaited does nothing.
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// Starting icon for each step, restored by ResetUI and by the cancel-step methods; the
        /// valid and invalid icons replace them as validation messages arrive.
        /// </summary>
        private const string ComplaintStepIconPath = "step1.png";
        private const string ContactStepIconPath = "step2.png";
        private const string CommentsStepIconPath = "step3.png";
        private const string CompleteStepIconPath = "step4.png";
        private const string InvalidIconPath = "invalid.png";
        private const string ValidIconPath = "valid.png";

        /// <summary>
        /// Holds every form value; the bound string and date properties below read and write
        /// straight through to it, so ComplaintState receives the same object the view edits.
        /// </summary>
        private ComplaintSelections _selections;
        private bool _showContact = false;
        private bool _showComments = false;
        private bool _showComplete = false;
        private bool _complaintComplete = false;
        private bool _nameErrorIsVisible = false;

        private ICommand _toggleComplaintCommand;
        private ICommand _toggleContactCommand;
        private ICommand _toggleCommentsCommand;
        private ICommand _toggleCompleteCommand;
        private ICommand _selectIncidentDateCommand;
        private ICommand _saveComplaintCommand;
        private ICommand _resetCommand;
        private ICommand _cancelCommand;
        private ICommand _cancelContactStepCommand;
        private ICommand _cancelCommentsStepCommand;
        private ICommand _cancelCompleteStepCommand;

        #endregion

        #region Public Properties

        public INavigation Navigation { get; set; }

        /// <summary>
        /// Set at the start of SelectIncidentDate and SaveComplaint and cleared at the end; each of
        /// those methods returns early while it is true.
        /// </summary>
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
        /// Complaint Step Icon Property
        /// </summary>
        private string _complaintStepIcon = ComplaintStepIconPath;
        /// <summary>
        /// Each step icon property starts as its step image, and the handlers set it to the valid
        /// or invalid image; the setter raises change notification so the bound image updates.
        /// </summary>
        public string ComplaintStepIcon
        {
            get { return _complaintStepIcon; }
            set
            {
                _complaintStepIcon = value;
                NotifyPropertyChanged(m => m.ComplaintStepIcon);
            }
        }

        /// <summary>
        /// Contact Step Icon Property
        /// </summary>
        private string _contactStepIcon = ContactStepIconPath;
        public string ContactStepIcon
        {
            get { return _contactStepIcon; }
            set
            {
                _contactStepIcon = value;
                NotifyPropertyChanged(m => m.ContactStepIcon);
            }
        }

        /// <summary>
        /// Comments Step Icon Property
        /// </summary>
        private string _commentsStepIcon = CommentsStepIconPath;
        public string CommentsStepIcon
        {
            get { return _commentsStepIcon; }
            set
            {
                _commentsStepIcon = value;
                NotifyPropertyChanged(m => m.CommentsStepIcon);
            }
        }

        /// <summary>
        /// Complete Step Icon Property
        /// </summary>
        private string _completeStepIcon = CompleteStepIconPath;
        public string CompleteStepIcon
        {
            get { return _completeStepIcon; }
            set
            {
                _completeStepIcon = value;
                NotifyPropertyChanged(m => m.CompleteStepIcon);
            }
        }

        private bool _showComplaint = true;
        /// <summary>
        /// The setter also raises ShowComplaintDivider, because that property has no field of its
        /// own and the view would otherwise not refresh it.
        /// </summary>
        public bool ShowComplaint
        {
            get
            {
                return _showComplaint;
            }
            set
            {
                _showComplaint = value;
                NotifyPropertyChanged(m => m.ShowComplaint);
                NotifyPropertyChanged(m => m.ShowComplaintDivider);
            }
        }

        /// <summary>
        /// Always the opposite of ShowComplaint, so the divider shows only while the complaint step
        /// is collapsed.
        /// </summary>
        public bool ShowComplaintDivider
        {
            get
            {
                return !ShowComplaint;
            }
        }

        public bool ShowContact
        {
            get
            {
                return _showContact;
            }
            set
            {
                _showContact = value;
                NotifyPropertyChanged(m => m.ShowContact);
                NotifyPropertyChanged(m => m.ShowContactDivider);
            }
        }

        public bool ShowContactDivider
        {
            get
            {
                return !ShowContact;
            }
        }

        public bool ShowComments
        {
            get
            {
                return _showComments;
            }
            set
            {
                _showComments = value;
                NotifyPropertyChanged(m => m.ShowComments);
                NotifyPropertyChanged(m => m.ShowCommentsDivider);
            }
        }

        public bool ShowCommentsDivider
        {
            get
            {
                return !ShowComments;
            }
        }

        /// <summary>
        /// Unlike the other three steps, the complete step has no matching divider property.
        /// </summary>
        public bool ShowComplete
        {
            get
            {
                return _showComplete;
            }
            set
            {
                _showComplete = value;
                NotifyPropertyChanged(m => m.ShowComplete);
            }
        }

        /// <summary>
        /// Copied from _state.ComplaintComplete on every UpdateUIState call; nothing else in this
        /// class sets it.
        /// </summary>
        public bool ComplaintComplete
        {
            get
            {
                return _complaintComplete;
            }
            set
            {
                _complaintComplete = value;
                NotifyPropertyChanged(m => m.ComplaintComplete);
            }
        }

        /// <summary>
        /// Shown only when contact validation fails with InvalidContactName; cleared on valid
        /// contact, on reset and on cancelling the contact step.
        /// </summary>
        public bool NameErrorIsVisible
        {
            get
            {
                return _nameErrorIsVisible;
            }
            set
            {
                _nameErrorIsVisible = value;
                NotifyPropertyChanged(m => m.NameErrorIsVisible);
            }
        }

        /// <summary>
        /// Reads and writes _selections.IncidentDate; set by the "DateTimeSelected" message from
        /// the picker and set to DateTime.Now by ResetUI.
        /// </summary>
        public DateTime IncidentDate
        {
            get
            {
                return _selections.IncidentDate;
            }
            set
            {
                _selections.IncidentDate = value;
                NotifyPropertyChanged(m => m.IncidentDate);
            }
        }

        public string CitationNumber
        {
            get
            {
                return _selections.CitationNumber;
            }
            set
            {
                _selections.CitationNumber = value;
                NotifyPropertyChanged(m => m.CitationNumber);
            }
        }

        public string OfficerName
        {
            get
            {
                return _selections.OfficerName;
            }
            set
            {
                _selections.OfficerName = value;
                NotifyPropertyChanged(m => m.OfficerName);
            }
        }

        public string Vehicle
        {
            get
            {
                return _selections.Vehicle;
            }
            set
            {
                _selections.Vehicle = value;
                NotifyPropertyChanged(m => m.Vehicle);
            }
        }

        public string ContactName
        {
            get
            {
                return _selections.ContactName;
            }
            set
            {
                _selections.ContactName = value;
                NotifyPropertyChanged(m => m.ContactName);
            }
        }

        public string Phone
        {
            get
            {
                return _selections.Phone;
            }
            set
            {
                _selections.Phone = value;
                NotifyPropertyChanged(m => m.Phone);
            }
        }

        public string Email
        {
            get
            {
                return _selections.Email;
            }
            set
            {
                _selections.Email = value;
                NotifyPropertyChanged(m => m.Email);
            }
        }

        /// <summary>
        /// Cleared to false both by ResetUI and by CancelContactStep, along with the other contact
        /// fields.
        /// </summary>
        public bool ContactSupervisor
        {
            get
            {
                return _selections.ContactSupervisor;
            }
            set
            {
                _selections.ContactSupervisor = value;
                NotifyPropertyChanged(m => m.ContactSupervisor);
            }
        }

        public string IncidentSummary
        {
            get
            {
                return _selections.IncidentSummary;
            }
            set
            {
                _selections.IncidentSummary = value;
                NotifyPropertyChanged(m => m.IncidentSummary);
            }
        }

        /// <summary>
        /// Each command property returns the single Command instance created in the constructor, so
        /// bindings always see the same object.
        /// </summary>
        public ICommand ToggleComplaintCommand
        {
            get { return _toggleComplaintCommand; }
        }

        public ICommand ToggleContactCommand
        {
            get { return _toggleContactCommand; }
        }

        public ICommand ToggleCommentsCommand
        {
            get { return _toggleCommentsCommand; }
        }

        public ICommand ToggleCompleteCommand
        {
            get { return _toggleCompleteCommand; }
        }

        public ICommand SelectIncidentDateCommand
        {
            get { return _selectIncidentDateCommand; }
        }

        public ICommand SaveComplaintCommand
        {
            get { return _saveComplaintCommand; }
        }

        public ICommand ResetCommand
        {
            get { return _resetCommand; }
        }

        public ICommand CancelCommand
        {
            get { return _cancelCommand; }
        }

        public ICommand CancelContactStepCommand
        {
            get { return _cancelContactStepCommand; }
        }

        public ICommand CancelCommentsStepCommand
        {
            get { return _cancelCommentsStepCommand; }
        }

        public ICommand CancelCompleteStepCommand
        {
            get { return _cancelCompleteStepCommand; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a fresh ComplaintSelections before the commands are built, so the pass-through
        /// properties never read a null selections object.
        /// </summary>
        public ComplaintViewModel(ComplaintState state, IEmailDataAccess emailDataAccess, INotificationService notificationService)
        {
            _state = state;
            _emailDataAccess = emailDataAccess;
            _notificationService = notificationService;
            _selections = new ComplaintSelections();

            _toggleComplaintCommand = new Command(ToggleComplaint);
            _toggleContactCommand = new Command(ToggleContact);
            _toggleCommentsCommand = new Command(ToggleComments);
            _toggleCompleteCommand = new Command(ToggleComplete);
            _selectIncidentDateCommand = new Command(SelectIncidentDate);
            _saveComplaintCommand = new Command(SaveComplaint);
            _resetCommand = new Command(ResetUI);
            _cancelCommand = new Command(Cancel);
            _cancelContactStepCommand = new Command(CancelContactStep);
            _cancelCommentsStepCommand = new Command(CancelCommentsStep);
            _cancelCompleteStepCommand = new Command(CancelCompleteStep);

            // Called last, so every command and field is ready before any message handler can run.
            ConfigureMessageSubscriptions();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each subscription filters on the sender type as well as the message name, so a message
        /// with the same name sent from another type is not received.
        /// </summary>
        private void ConfigureMessageSubscriptions()
        {
            // The complaint step passed, so its icon turns valid and visibility is pulled again
            // from _state.
            MessagingCenter.Subscribe<ComplaintState>(this, "ComplaintStateChanged", (sender) =>
            {
                ComplaintStepIcon = ValidIconPath;
                UpdateUIState();
            });

            // Carries a ContactValidationResult payload; success and failure are both handled in
            // HandleContactValidation.
            MessagingCenter.Subscribe<ComplaintState, ContactValidationResult>(this, "ContactValidationResult", (sender, args) =>
            {
               HandleContactValidation(args);
            });

            MessagingCenter.Subscribe<ComplaintState>(this, "CommentsStateChanged", (sender) =>
            {
                CommentsStepIcon = ValidIconPath;
                UpdateUIState();
            });

            // No icon changes here; only visibility and the ComplaintComplete flag are refreshed.
            MessagingCenter.Subscribe<ComplaintState>(this, "CompleteStateChanged", (sender) =>
            {
                UpdateUIState();
            });

            // Sent by DateTimePickerViewModel.SetDateTime with the combined date and time, which
            // becomes the incident date.
            MessagingCenter.Subscribe<DateTimePickerViewModel, DateTime>(this, "DateTimeSelected", (sender, args) =>
            {
                IncidentDate = args;
            });

            // Only a sender of type Complaint can trigger this reset.
            MessagingCenter.Subscribe<Complaint>(this, "ResetUI", (sender) =>
            {
                ResetUI();
            });
        }

        /// <summary>
        /// On success the contact icon turns valid, the name error clears and visibility refreshes;
        /// on failure the step stays where it is and only the icon and name error change.
        /// </summary>
        private void HandleContactValidation(ContactValidationResult result)
        {
            if(result.IsValid)
            {
                ContactStepIcon = ValidIconPath;
                NameErrorIsVisible = false;
                UpdateUIState();
            }
            else
            {
                // The name error shows only when the name was the failing field; other invalid
                // contact details still show the invalid icon with no name error.
                NameErrorIsVisible = result.InvalidContactName;
                ContactStepIcon = InvalidIconPath;
            }
        }

        /// <summary>
        /// Pulls every visibility flag from _state in one pass, so the Show* properties and their
        /// dividers always match the state object rather than being set one by one.
        /// </summary>
        private void UpdateUIState()
        {
            ComplaintVisibility visibility = _state.GetVisibility();

            ShowComplaint = visibility.ComplaintExpanded;
            ShowContact = visibility.ContactExpanded;
            ShowComments = visibility.CommentsExpanded;
            ShowComplete = visibility.CompleteExpanded;
            ComplaintComplete = _state.ComplaintComplete;
        }

        /// <summary>
        /// Navigation must be set before this command runs, since it is used without a check.
        /// </summary>
        private async void SelectIncidentDate()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            // PageFactory builds the page for the picker's view model type; the selected value
            // comes back later through the "DateTimeSelected" message, not from this call.
            var dateTimePickerView = PageFactory.CreatePage(typeof(DateTimePickerViewModel));
            await Navigation.PushModalAsync(dateTimePickerView);

            // Cleared once the push completes, not when the picker closes.
            IsBusy = false;
        }

        /// <summary>
        /// Sends the complaint email, then shows a toast; on success it also clears the form.
        /// </summary>
        private async void SaveComplaint()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            var result = await _emailDataAccess.SendComplaintEmail("Test", "Complaint", "Complaints", "");

            // The send returns a nullable bool, so both null and false count as failure and show
            // the error toast.
            if(result.HasValue && result.Value)
            {
                _notificationService.DisplayToast(AppResources.ComplaintSavedMessage);
                ResetUI();
            }
            else
            {
                // The fields are left as entered, so the user can try saving again.
                _notificationService.DisplayToast(AppResources.ComplaintSavedError);
            }

            IsBusy = false;
        }

        /// <summary>
        /// Each toggle passes true as the last argument, while the cancel-step methods pass false.
        /// The view refreshes only when a state message comes back, since UpdateUIState is not
        /// called here.
        /// </summary>
        private void ToggleComplaint()
        {
            _state.SetState(ComplaintState.ScreenState.Complaint, _selections, true);
        }

        private void ToggleContact()
        {
            _state.SetState(ComplaintState.ScreenState.Contact, _selections, true);
        }

        private void ToggleComments()
        {
            _state.SetState(ComplaintState.ScreenState.Comments, _selections, true);
        }

        private void ToggleComplete()
        {
            _state.SetState(ComplaintState.ScreenState.Complete, _selections, true);
        }

        /// <summary>
        /// Each field is cleared through its property, so every binding gets a change notification;
        /// the icons and the name error return to their starting values.
        /// </summary>
        private void ResetUI()
        {
            IncidentDate = DateTime.Now;
            CitationNumber = string.Empty;
            OfficerName = string.Empty;
            Vehicle = string.Empty;
            ContactName = string.Empty;
            Phone = string.Empty;
            Email = string.Empty;
            ContactSupervisor = false;
            IncidentSummary = string.Empty;

            ComplaintStepIcon = ComplaintStepIconPath;
            ContactStepIcon = ContactStepIconPath;
            CommentsStepIcon = CommentsStepIconPath;
            CompleteStepIcon = CompleteStepIconPath;

            NameErrorIsVisible = false;

            // Must run before UpdateUIState, so the visibility read next reflects the reset state.
            _state.ResetState();

            UpdateUIState();
        }

        /// <summary>
        /// Sends "CancelComplaint" with this view model as sender; a subscriber has to use
        /// ComplaintViewModel as the sender type to receive it.
        /// </summary>
        private void Cancel()
        {
            MessagingCenter.Send(this, "CancelComplaint");
        }

        /// <summary>
        /// Clears only the contact fields and the contact icon, then moves back to the complaint
        /// step. For example, cancelling from the contact step keeps the citation number but
        /// empties name, phone and email.
        /// </summary>
        private void CancelContactStep()
        {
            ContactName = string.Empty;
            Phone = string.Empty;
            Email = string.Empty;
            ContactSupervisor = false;
            ContactStepIcon = ContactStepIconPath;
            NameErrorIsVisible = false;
            // Passes false where the toggle commands pass true, then refreshes visibility directly
            // instead of waiting for a message.
            _state.SetState(ComplaintState.ScreenState.Complaint, _selections, false);
            UpdateUIState();
        }

        /// <summary>
        /// Clears the incident summary and comments icon, then moves back to the contact step.
        /// </summary>
        private void CancelCommentsStep()
        {
            IncidentSummary = string.Empty;
            CommentsStepIcon = CommentsStepIconPath;
            _state.SetState(ComplaintState.ScreenState.Contact, _selections, false);
            UpdateUIState();
        }

        /// <summary>
        /// Moves back to the comments step without clearing any field or icon.
        /// </summary>
        private void CancelCompleteStep()
        {
            _state.SetState(ComplaintState.ScreenState.Comments, _selections, false);
            UpdateUIState();
        }

        #endregion
    }
}
