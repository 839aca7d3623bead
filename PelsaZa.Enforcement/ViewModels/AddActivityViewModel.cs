/*
 * Lets the user record an activity against a boot/tow record from a modal page. The constructor
 * loads the activity types and subscribes to an "AddActivity" message from HistoryViewModel, which
 * supplies the boot/tow uid. AddActivity builds a Boot_Tow_Activity from that uid, the selected
 * type, the comment and the signed-in personnel, then inserts it through the data access. IsBusy
 * is shared by both commands so that repeated taps are ignored while one runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    public class AddActivityViewModel : ViewModelBase<AddActivityViewModel>, IViewModel
    {
        private readonly IBootTowDataAccess _bootTowDataAccess;
        private readonly ApplicationInfo _applicationInfo;
        private readonly INotificationService _notificationService;
        private bool _isBusy;
        private List<Boot_Tow_Activity_Type_Ref> _activities;
        private Boot_Tow_Activity_Type_Ref _selectedActivity;
        private Guid _bootTowUid;
        private string _comment;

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

        public List<Boot_Tow_Activity_Type_Ref> Activities
        {
            get
            {
                return _activities;
            }
            set
            {
                _activities = value;
                
                NotifyPropertyChanged(m => m.Activities);
                NotifyPropertyChanged(m => m.HasNoActivities);

                // With exactly one type loaded, it is selected automatically so the user does not
                // have to pick it.
                if (_activities.Count == 1) { SelectedActivity = _activities.First(); }
            }
        }

        public Boot_Tow_Activity_Type_Ref SelectedActivity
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

        /// <summary>
        /// True when the list is null or empty. It has no backing field, so the Activities setter
        /// raises its change notification.
        /// </summary>
        public bool HasNoActivities
        {
            get
            {
                bool noActivities = true;
                if (Activities != null && Activities.Count > 0)
                {
                    noActivities = false;
                }
                return noActivities;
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

        private ICommand _hideAddActivityCommand;
        public ICommand HideAddActivityCommand => _hideAddActivityCommand;

        private ICommand _addActivityCommand;
        public ICommand AddActivityCommand => _addActivityCommand;

        public AddActivityViewModel(IBootTowDataAccess bootTowDataAccess, ApplicationInfo applicationInfo, INotificationService notificationService)
        {
            _bootTowDataAccess = bootTowDataAccess;
            _applicationInfo = applicationInfo;
            _notificationService = notificationService;
            _hideAddActivityCommand = new Command(HideAddActivity);
            _addActivityCommand = new Command(AddActivity);
            // The load is started but not awaited, so Activities stays null until the data access
            // call completes.
            GetActivities();
            // The uid from this message must arrive before AddActivity runs, or the new record
            // carries Guid.Empty as its boot/tow uid.
            MessagingCenter.Subscribe<HistoryViewModel, Guid>(this, "AddActivity", (sender, args) => {
                _bootTowUid = args;
            });
        }

        /// <summary>
        /// Because the method is async void, the constructor continues at once, and the Activities
        /// setter runs later when the types arrive.
        /// </summary>
        private async void GetActivities()
        {
            Activities = await _bootTowDataAccess.GetBootTowActivityTypes();
        }

        private void HideAddActivity()
        {
            // The busy flag drops repeated taps while a close or save is already in progress.
            if (IsBusy) { return; }

            IsBusy = true;
            
            if (Navigation.ModalStack.Count > 0)
            {
                // The pop is not awaited, so IsBusy is cleared before the modal has finished
                // closing.
                Navigation.PopModalAsync();
            }

            IsBusy = false;

            return;
        }

        /// <summary>
        /// Requires SelectedActivity to be set, because its btat_uid is read. The record gets a
        /// fresh uid and the local time as its completion date.
        /// </summary>
        private async void AddActivity()
        {
            if (IsBusy) { return; }

            IsBusy = true;

            var newActivity = new Boot_Tow_Activity
            {
                bt_uid = _bootTowUid,
                bta_date_complete = DateTime.Now,
                bta_gen_comment = Comment,
                bta_uid = Guid.NewGuid(),
                btat_uid = SelectedActivity.btat_uid,
                psnl_id = _applicationInfo.Personnel.psnl_id
            };

            var result = await _bootTowDataAccess.InsertActivity(newActivity);
            if (result)
            {
                _notificationService.DisplayToast(AppResources.ActivityAddedMessage);
                // IsBusy is cleared first because HideAddActivity returns at once while busy, and
                // without this the modal would not close.
                IsBusy = false;
                HideAddActivity();
            }
            else
            {
                // On failure the modal stays open with its inputs intact, so the user can try
                // again.
                _notificationService.DisplayToast(AppResources.AddActivityError);
            }
            IsBusy = false;
        }
    }
}
