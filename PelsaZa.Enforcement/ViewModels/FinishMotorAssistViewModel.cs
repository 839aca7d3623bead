/*
 * Backs the modal page that closes out a motor assist record. The activity list loads when the
 * view model is built, and the record arrives later in a "LoadMotorAssist" message from
 * MotorAssistViewModel, which also fills the plate and state label. The finish command requires an
 * activity, copies the invoice, comment and activity id onto the record and saves it through
 * UpdateMAPP. On success it shows a toast and closes the modal; on failure the modal stays open
 * with its values.
 */
using PelsaZa.Data.Model;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Takes its data access and notification services through the constructor and starts loading
    /// activities right away.
    /// </summary>
    public class FinishMotorAssistViewModel : ViewModelBase<FinishMotorAssistViewModel>, IViewModel
    {
        #region Private Properties

        private readonly IMAPPDataAccess _mappDataAccess;
        private readonly INotificationService _notificationService;
        private bool _isBusy;

        private List<MAPP_Activity_Ref> _activities;
        private MAPP_Activity_Ref _selectedActivity;
        private string _plateState;
        private string _comment;
        private string _invoice;
        private bool _outcomeErrorIsVisible;

        private ICommand _hideFinishMotorAssistCommand;
        private ICommand _finishMotorAssistCommand;

        #endregion

        #region Public Properties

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
        /// Set only by the "LoadMotorAssist" message, so that message has to arrive before
        /// FinishMotorAssist runs, which writes to this record without a null check.
        /// </summary>
        public MAPP MotorAssist { get; set; }

        /// <summary>
        /// Stays null until LoadActivities finishes, and the setter's notification then fills the
        /// bound list.
        /// </summary>
        public List<MAPP_Activity_Ref> Activities
        {
            get
            {
                return _activities;
            }
            set
            {
                _activities = value;
                NotifyPropertyChanged(m => m.Activities);
            }
        }

        public MAPP_Activity_Ref SelectedActivity
        {
            get
            {
                return _selectedActivity;
            }
            set
            {
                _selectedActivity = value;
                NotifyPropertyChanged(m => m.SelectedActivity);
            }
        }

        public string PlateState
        {
            get
            {
                return _plateState;
            }
            set
            {
                _plateState = value;
                NotifyPropertyChanged(m => m.PlateState);
            }
        }

        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
                NotifyPropertyChanged(m => m.Comment);
            }
        }

        public string Invoice
        {
            get
            {
                return _invoice;
            }
            set
            {
                _invoice = value;
                NotifyPropertyChanged(m => m.Invoice);
            }
        }

        public bool OutcomeErrorIsVisible
        {
            get { return _outcomeErrorIsVisible; }
            set
            {
                _outcomeErrorIsVisible = value;
                NotifyPropertyChanged(m => m.OutcomeErrorIsVisible);
            }
        }
        
        public ICommand HideFinishMotorAssistCommand
        {
            get
            {
                return _hideFinishMotorAssistCommand;
            }
        }

        public ICommand FinishMotorAssistCommand
        {
            get
            {
                return _finishMotorAssistCommand;
            }
        }

        #endregion

        #region Constructors

        public FinishMotorAssistViewModel(IMAPPDataAccess mappDataAccess, INotificationService notificationService)
        {
            _mappDataAccess = mappDataAccess;
            _notificationService = notificationService;

            _hideFinishMotorAssistCommand = new Command(HideFinishMotorAssist);
            _finishMotorAssistCommand = new Command(FinishMotorAssist);

            LoadActivities();

            // Only a MotorAssistViewModel sender is received. The label joins plate and state with
            // a space, so plate "ABC123" and state "CA" give "ABC123 CA".
            MessagingCenter.Subscribe<MotorAssistViewModel, MAPP>(this, "LoadMotorAssist", (sender, args) =>
            {
                MotorAssist = args;
                PlateState = MotorAssist.mapp_Plate + " " + MotorAssist.mapp_State;
            });
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Async void started from the constructor, so the constructor returns before the activity
        /// types arrive.
        /// </summary>
        private async void LoadActivities()
        {
            Activities = await _mappDataAccess.GetMAPPActivityTypes();
        }

        /// <summary>
        /// Like the picker's hide command, it pops only when a modal is open and does not await the
        /// pop.
        /// </summary>
        private void HideFinishMotorAssist()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            if (Navigation.ModalStack.Count > 0)
                Navigation.PopModalAsync();

            IsBusy = false;
        }

        private async void FinishMotorAssist()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            // The activity is the only required input; with none selected, the outcome error shows
            // and nothing is saved.
            if(SelectedActivity != null)
            {
                OutcomeErrorIsVisible = false;
                MotorAssist.mapp_Invoice_Number = Invoice;
                // The comment text is written to the record's mapp_Address field, and the invoice
                // text to mapp_Invoice_Number.
                MotorAssist.mapp_Address = Comment;
                MotorAssist.mapp_act_uid = SelectedActivity.mapp_act_uid;

                // UpdateMAPP returns a bool, and only true counts as saved.
                var completeMAPPResult = await _mappDataAccess.UpdateMAPP(MotorAssist);

                if(completeMAPPResult)
                {
                    _notificationService.DisplayToast(AppResources.MotorAssistSaveMessage);

                    // This pop is awaited, unlike the hide command's, so IsBusy stays true until
                    // the modal has closed.
                    if(Navigation.ModalStack.Count > 0)
                        await Navigation.PopModalAsync();
                }
                else
                {
                    // The modal stays open with the entered values, so the user can try again.
                    _notificationService.DisplayToast(AppResources.MotorAssistSaveError);
                }
            }
            else
            {
                OutcomeErrorIsVisible = true;
            }

            IsBusy = false;
        }
        #endregion
    }
}
