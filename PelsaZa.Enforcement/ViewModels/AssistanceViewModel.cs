/*
 * Shows the active motor assists and lets the user record an outcome for one: an activity type, an
 * invoice number and a comment. The constructor starts two fire-and-forget loads, one for activity
 * types and one for active MAPP records. The records are kept in _motorAssists and turned into
 * MotorAssistItem rows showing plate and state. Selecting a row reveals the finish panel.
 * SaveMotorAssist then finds the full record by the row's Uid, updates it and, on success, resets
 * the panel and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PelsaZa.Data.Mobile.Model;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    public class AssistanceViewModel : ViewModelBase<AssistanceViewModel>, IViewModel
    {
        readonly IMAPPDataAccess _mappDataAccess;
        readonly INotificationService _notificationService;

        bool _isBusy;

        /// <summary>
        /// Full records behind MotorAssistItems. SaveMotorAssist looks up the selected row's Uid
        /// here, so the rows and this list come from the same load.
        /// </summary>
        List<MAPP> _motorAssists;
        List<MotorAssistItem> _motorAssistItems;
        MotorAssistItem _selectedMotorAssist;

        List<MAPP_Activity_Ref> _activities;
        MAPP_Activity_Ref _selectedActivity;

        string _plateState;
        string _comment;
        string _invoice;

        bool _outcomeErrorIsVisible;
        bool _showFinishMotorAssist;

        ICommand _saveMotorAssistCommand;

        public INavigation Navigation { get; set; }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                NotifyPropertyChanged(x => x.IsBusy);
            }
        }

        public List<MotorAssistItem> MotorAssistItems
        {
            get { return _motorAssistItems; }

            set
            {
                _motorAssistItems = value;
                NotifyPropertyChanged(x => x.MotorAssistItems);

                // Null and empty lists both set HasMotorAssists false, which also raises
                // HasNoMotorAssists.
                if (MotorAssistItems != null && MotorAssistItems.Count > 0)
                {
                    HasMotorAssists = true;
                }
                else
                {
                    HasMotorAssists = false;
                }
            }
        }

        public MotorAssistItem SelectedMotorAssist
        {
            get { return _selectedMotorAssist; }

            set
            {
                _selectedMotorAssist = value;
                NotifyPropertyChanged(x => x.SelectedMotorAssist);

                // Only a non-null selection changes the panel; clearing the selection leaves
                // ShowFinishMotorAssist as it was. ResetUI is what hides it.
                if (SelectedMotorAssist != null)
                {
                    ShowFinishMotorAssist = true;
                }
            }
        }

        public List<MAPP_Activity_Ref> Activities
        {
            get { return _activities; }

            set
            {
                _activities = value;
                NotifyPropertyChanged(x => x.Activities);
            }
        }

        public MAPP_Activity_Ref SelectedActivity
        {
            get { return _selectedActivity; }

            set
            {
                _selectedActivity = value;
                NotifyPropertyChanged(x => x.SelectedActivity);
            }
        }

        public string PlateState
        {
            get { return _plateState; }

            set
            {
                _plateState = value;
                NotifyPropertyChanged(x => x.PlateState);
            }
        }

        public string Comment
        {
            get { return _comment; }

            set
            {
                _comment = value;
                NotifyPropertyChanged(x => x.Comment);
            }
        }

        public string Invoice
        {
            get { return _invoice; }

            set
            {
                _invoice = value;
                NotifyPropertyChanged(x => x.Invoice);
            }
        }

        public bool OutcomeErrorIsVisible
        {
            get { return _outcomeErrorIsVisible; }

            set
            {
                _outcomeErrorIsVisible = value;
                NotifyPropertyChanged(x => x.OutcomeErrorIsVisible);
            }
        }

        public bool ShowFinishMotorAssist
        {
            get { return _showFinishMotorAssist; }

            set
            {
                _showFinishMotorAssist = value;
                NotifyPropertyChanged(x => x.ShowFinishMotorAssist);
            }
        }

        /// <summary>
        /// Starts true so the empty-list view stays hidden until the first load reports its count.
        /// </summary>
        bool _hasMotorAssists = true;
        public bool HasMotorAssists
        {
            get { return _hasMotorAssists; }

            set
            {
                _hasMotorAssists = value;
                NotifyPropertyChanged(x => x.HasMotorAssists);
                NotifyPropertyChanged(x => x.HasNoMotorAssists);
            }
        }

        public bool HasNoMotorAssists
        {
            get
            {
                return !HasMotorAssists;
            }
        }

        public ICommand SaveMotorAssistCommand { get { return _saveMotorAssistCommand; } }

        public AssistanceViewModel(IMAPPDataAccess mappDataAccess, INotificationService notificationService)
        {
            _mappDataAccess = mappDataAccess;
            _notificationService = notificationService;

            _saveMotorAssistCommand = new Command(SaveMotorAssist);

            LoadActivities();
            LoadMotorAssists();
        }

        async void LoadActivities()
        {
            Activities = await _mappDataAccess.GetMAPPActivityTypes();
        }

        async void LoadMotorAssists()
        {
            _motorAssists = await _mappDataAccess.GetActiveMAPPs();

            var motorAssistsTemp = new List<MotorAssistItem>();

            // Each record's State must be present, since its State_code is read. For example,
            // plate "ABC123" with state code "TX" shows as "ABC123 TX".
            foreach ( var mapp in _motorAssists )
            {
                var motorAssist = new MotorAssistItem
                {
                    PlateState = mapp.mapp_Plate + " " + mapp.State.State_code,
                    Uid = mapp.mapp_UID,
                };

                motorAssistsTemp.Add(motorAssist);
            }

            // Assigned once after the loop, so the view and HasMotorAssists update a single time
            // per load.
            MotorAssistItems = motorAssistsTemp;
        }

        async void SaveMotorAssist()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            var saveResult = false;

            // An activity is required; without one, only the outcome error is shown and nothing is
            // saved.
            if (SelectedActivity != null)
            {
                OutcomeErrorIsVisible = false;

                // Relies on a row being selected, which is what shows the finish panel. The record
                // is found by Uid among those from the latest load.
                var motorAssist = _motorAssists.Where(x => x.mapp_UID == SelectedMotorAssist.Uid).FirstOrDefault();
                motorAssist.mapp_Invoice_Number = Invoice;
                // The Comment text is stored in the record's mapp_Address field.
                motorAssist.mapp_Address = Comment;
                motorAssist.mapp_act_uid = SelectedActivity.mapp_act_uid;

                // The record was changed in place above, so a false result still leaves the new
                // values on the in-memory record.
                saveResult = await _mappDataAccess.UpdateMAPP(motorAssist);

                if (saveResult)
                {
                    _notificationService.DisplayToast(AppResources.MotorAssistSaveMessage);

                    ResetUI();
                }
                else
                {
                    _notificationService.DisplayToast(AppResources.MotorAssistSaveError);
                }
            }
            else
            {
                OutcomeErrorIsVisible = true;
            }

            // Reached on every path that doesn't throw, including the missing-activity case.
            IsBusy = false;
        }

        /// <summary>
        /// Reloads the list from the data layer after a save. Invoice, Comment and SelectedActivity
        /// keep their values.
        /// </summary>
        void ResetUI()
        {
            ShowFinishMotorAssist = false;
            // Set back to true until the reload completes and the MotorAssistItems setter
            // recomputes it.
            HasMotorAssists = true;

            LoadMotorAssists();
        }
    }
}
