/*
 * Loads the boot/tow records for _applicationInfo.Personnel's psnl_id and exposes them split into
 * boots and tows. It runs two commands on the selected record. Both commands share the same guard
 * and the same navigate-then-send order. A space reply updates the matching record in place and
 * refreshes both lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.Factories;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The officer's boot/tow records, offering an activity and a space assignment for the chosen
    /// one. Each opens its screen and then hands it the record, because MessagingCenter delivers
    /// only to subscribers that exist when it sends. The assigned space comes back on
    /// "AssignSpace" from AssignSpaceViewModel and is shown on its record.
    /// </summary>
    public class HistoryViewModel : ViewModelBase<HistoryViewModel>, IViewModel
    {
        readonly IBootTowDataAccess _bootTowDataAccess;
        readonly ApplicationInfo _applicationInfo;
        readonly INotificationService _notificationService;

        /// <summary>
        /// Starts empty, so Boots and Tows bind to empty lists until the load finishes.
        /// </summary>
        List<Boot_Tow> _records = new List<Boot_Tow>();
        Boot_Tow _selectedRecord;

        public HistoryViewModel(IBootTowDataAccess bootTowDataAccess, ApplicationInfo applicationInfo, INotificationService notificationService)
        {
            _bootTowDataAccess = bootTowDataAccess;
            _applicationInfo = applicationInfo;
            _notificationService = notificationService;

            AddActivityCommand = new Command(AddActivity);
            AssignSpaceCommand = new Command(AssignSpace);

            // GetRecords is async void, so the constructor returns before the records arrive. The
            // later NotifyRecordsChanged makes bindings read Boots and Tows again.
            GetRecords();

            // The sender type is AssignSpaceViewModel, so this object's own "AssignSpace" send in
            // AssignSpace does not come back to this handler.
            MessagingCenter.Subscribe<AssignSpaceViewModel, IAssignSpaceMessage>(this, "AssignSpace", (sender, args) =>
            {
                ShowSpace(args);
            });
        }

        public INavigation Navigation { get; set; }

        /// <summary>
        /// Both lists are rebuilt from _records on every read and split by bt_is_tow. For example,
        /// 3 records with one tow give 2 boots and 1 tow.
        /// </summary>
        public List<Boot_Tow> Boots => _records.Where(x => !x.bt_is_tow).ToList();
        public List<Boot_Tow> Tows => _records.Where(x => x.bt_is_tow).ToList();

        /// <summary>
        /// The boot or tow the commands act on.
        /// </summary>
        public Boot_Tow SelectedRecord
        {
            get { return _selectedRecord; }

            set
            {
                _selectedRecord = value;
                NotifyPropertyChanged(m => m.SelectedRecord);
            }
        }

        public ICommand AddActivityCommand { get; private set; }
        public ICommand AssignSpaceCommand { get; private set; }

        async void GetRecords()
        {
            // Replaces the whole list rather than adding to it.
            _records = await _bootTowDataAccess.GetBootTowRecords(_applicationInfo.Personnel.psnl_id);
            NotifyRecordsChanged();
        }

        void NotifyRecordsChanged()
        {
            NotifyPropertyChanged(m => m.Boots);
            NotifyPropertyChanged(m => m.Tows);
        }

        async void AddActivity()
        {
            // Without a selection, neither command navigates or sends; a toast asks for a record
            // instead.
            if (SelectedRecord == null)
            {
                _notificationService.DisplayToast(AppResources.SelectTowMessage);
                return;
            }
            // Navigation must be set before either command runs, or this push fails.
            await Navigation.PushModalAsync(PageFactory.CreatePage(typeof(AddActivityViewModel)));
            MessagingCenter.Send(this, "AddActivity", SelectedRecord.bt_uid);
        }

        async void AssignSpace()
        {
            if (SelectedRecord == null)
            {
                _notificationService.DisplayToast(AppResources.SelectTowMessage);
                return;
            }
            await Navigation.PushModalAsync(PageFactory.CreatePage(typeof(AssignSpaceViewModel)));
            MessagingCenter.Send<HistoryViewModel, IAssignSpaceMessage>(this, "AssignSpace", new AssignSpaceMessage { BootTowUid = SelectedRecord.bt_uid });
        }

        void ShowSpace(IAssignSpaceMessage message)
        {
            // A uid that matches no loaded record, for example one that arrives before GetRecords
            // finishes, is ignored.
            Boot_Tow record = _records.FirstOrDefault(x => x.bt_uid == message.BootTowUid);
            if (record == null)
            {
                return;
            }
            // The record is changed in place. Because Boots and Tows return new lists built from
            // _records, raising both notifications is what makes bound views show the space.
            record.bt_space = message.Space;
            NotifyRecordsChanged();
        }
    }
}
