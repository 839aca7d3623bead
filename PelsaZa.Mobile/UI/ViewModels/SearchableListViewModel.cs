/*
 * PageFactory builds the page and then calls Initialize, which stores the list type, handler and
 * mode and starts Load. Load fills _allItems for the list type, and Filter derives the bound Items
 * from SearchText. Taps go through SelectItem, which in single mode closes at once with the item
 * and in multi mode toggles SelectedItems. Done and Cancel also end in Close, which pops the
 * modal, hands any choice to ItemSelected and broadcasts the closing message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.Services.Interfaces;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Mobile.UI.ViewModels
{
    /// <summary>
    /// The shared list screen: lists the items of ListType, filters them as the officer types and
    /// hands the chosen item (or, with MultiSelect, the chosen items) to ItemSelected.
    /// </summary>
    public class SearchableListViewModel : ViewModelBase<SearchableListViewModel>, IViewModel
    {
        private readonly ApplicationInfo _applicationInfo;
        private readonly IZoneDataAccess _zoneDataAccess;
        private readonly IPermissionDataAccess _permissionDataAccess;
        private readonly ICitationDataAccess _citationDataAccess;

        /// <summary>
        /// _allItems is the unfiltered result of GetItems and _items the filtered list the page
        /// shows. Filter always rebuilds _items from _allItems, so deleting search text brings
        /// entries back.
        /// </summary>
        private List<SearchableListItem> _allItems = new List<SearchableListItem>();
        private List<SearchableListItem> _items = new List<SearchableListItem>();
        private string _searchText;

        public SearchableListViewModel(ApplicationInfo applicationInfo, IZoneDataAccess zoneDataAccess,
            IPermissionDataAccess permissionDataAccess, ICitationDataAccess citationDataAccess)
        {
            _applicationInfo = applicationInfo;
            _zoneDataAccess = zoneDataAccess;
            _permissionDataAccess = permissionDataAccess;
            _citationDataAccess = citationDataAccess;
            // Created once and never replaced. SearchableListItem has no equality of its own, so
            // the toggle in SelectItem matches by reference; filtering reuses the same objects
            // from _allItems, so re-tapping an item removes it.
            SelectedItems = new ObservableCollection<SearchableListItem>();
            SelectItemCommand = new Command<SearchableListItem>(SelectItem);
            DoneCommand = new Command(Done);
            CancelCommand = new Command(Cancel);
        }

        public INavigation Navigation { get; set; }

        public SearchableListType ListType { get; private set; }

        /// <summary>
        /// Called with the chosen SearchableListItem as sender, or with an
        /// ObservableCollection&lt;SearchableListItem&gt; of the chosen items when MultiSelect.
        /// </summary>
        public EventHandler ItemSelected { get; private set; }

        public bool MultiSelect { get; private set; }

        public string Title => ListType?.Title;

        /// <summary>
        /// The items whose text contains SearchText (any case).
        /// </summary>
        public List<SearchableListItem> Items
        {
            get => _items;
            private set
            {
                _items = value;
                NotifyPropertyChanged(m => m.Items);
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                NotifyPropertyChanged(m => m.SearchText);
                // Refilters on every change. Before Load finishes, _allItems is empty, so Items
                // stays empty.
                Filter();
            }
        }

        /// <summary>
        /// The items chosen so far (MultiSelect).
        /// </summary>
        public ObservableCollection<SearchableListItem> SelectedItems { get; }

        /// <summary>
        /// Computed on read, so SelectItem raises its change notification after every toggle.
        /// </summary>
        public string SelectedItemsText => string.Join(", ", SelectedItems.Select(x => x.Description));

        /// <summary>
        /// Takes the tapped item: returns it (single choice), or adds/removes it (MultiSelect).
        /// </summary>
        public ICommand SelectItemCommand { get; }

        /// <summary>
        /// MultiSelect: returns the chosen items.
        /// </summary>
        public ICommand DoneCommand { get; }

        /// <summary>
        /// Closes the list without a choice.
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Called by PageFactory before the page is shown.
        /// </summary>
        public virtual void Initialize(SearchableListType listType, EventHandler itemSelected, bool multiSelect)
        {
            ListType = listType;
            ItemSelected = itemSelected;
            MultiSelect = multiSelect;
            NotifyPropertyChanged(m => m.Title);
            NotifyPropertyChanged(m => m.MultiSelect);
            // Not awaited: Initialize returns before the items arrive, and the page updates when
            // Filter later sets Items.
            Load();
        }

        private async void Load()
        {
            _allItems = await GetItems();
            // Applies whatever SearchText was typed while the items were loading.
            Filter();
        }

        private async Task<List<SearchableListItem>> GetItems()
        {
            SearchableListType type = ListType;
            switch (type.Type)
            {
                case SearchableListType.ListType.Zone:
                    // Zones and personnel locations fill only Guid; every other list fills only
                    // Id, leaving the other field at its default.
                    return (await _zoneDataAccess.GetActiveZones(type.LocationGuid))
                        .Select(x => new SearchableListItem { Guid = x.pr_uid, Description = x.pr_name }).ToList();
                case SearchableListType.ListType.State:
                    return _applicationInfo.States
                        .Select(x => new SearchableListItem { Id = x.State_id, Description = x.State_display_name }).ToList();
                case SearchableListType.ListType.Location:
                    // Keeps only entries whose pr_uid equals DependencyGuid. Unlike LocationGuid
                    // for violations, there is no match-all value.
                    return _applicationInfo.CitationLocations.Where(x => x.pr_uid == type.DependencyGuid)
                        .Select(x => new SearchableListItem { Id = x.cit_loc_id, Description = x.cit_loc_display_name }).ToList();
                case SearchableListType.ListType.PersonnelLocation:
                    return (await _permissionDataAccess.GetPersonnelLocations(type.DependencyId))
                        .Select(x => new SearchableListItem { Guid = x.loc_uid, Description = x.loc_display_name }).ToList();
                // Example: with LocationGuid L and violations whose loc_uid is null, L and M, the
                // first two are kept. If IsNonParking is true and only the null one is field data,
                // one item remains.
                case SearchableListType.ListType.Violation:
                    // Violations of the officer's location and those offered everywhere; a
                    // non-parking citation takes only the field-data ones.
                    return _applicationInfo.CitationViolationCodes
                        .Where(x => type.LocationGuid == Guid.Empty || x.loc_uid == null || x.loc_uid == type.LocationGuid)
                        .Where(x => !_applicationInfo.IsNonParking || x.cit_vio_is_field_data)
                        .Select(x => new SearchableListItem { Id = x.cit_vio_id, Description = x.cit_vio_display_name }).ToList();
                case SearchableListType.ListType.VehicleType:
                    return _applicationInfo.VehicleTypes
                        .Select(x => new SearchableListItem { Id = x.Type_id, Description = x.Type_display_name }).ToList();
                case SearchableListType.ListType.VehicleMake:
                    return _applicationInfo.VehicleMakes
                        .Select(x => new SearchableListItem { Id = x.Make_id, Description = x.Make_display_name }).ToList();
                case SearchableListType.ListType.VehicleModel:
                    // Only models whose model_make_id equals DependencyId are listed.
                    return _applicationInfo.VehicleModels.Where(x => x.model_make_id == type.DependencyId)
                        .Select(x => new SearchableListItem { Id = x.model_id, Description = x.model_display_name }).ToList();
                case SearchableListType.ListType.VehicleColor:
                    return _applicationInfo.VehicleColors
                        .Select(x => new SearchableListItem { Id = x.Color_id, Description = x.Color_display_name }).ToList();
                case SearchableListType.ListType.VehicleStyle:
                    return _applicationInfo.VehicleStyles
                        .Select(x => new SearchableListItem { Id = x.Style_id, Description = x.Style_display_name }).ToList();
                case SearchableListType.ListType.PublicComment:
                case SearchableListType.ListType.PrivateComment:
                    // The flag is true only for the private-comment list.
                    List<Cit_Comments_Ref> comments =
                        await _citationDataAccess.GetComments(type.Type == SearchableListType.ListType.PrivateComment);
                    return comments
                        .Select(x => new SearchableListItem { Id = x.ccom_id, Description = x.ccom_comment_display }).ToList();
                default:
                    // A list type without a case gives an empty list, not an error.
                    return new List<SearchableListItem>();
            }
        }

        private void Filter()
        {
            // Example: "  ab " searches for "ab" anywhere in the text, ignoring case. An empty or
            // all-blank search shows every item. A null Description matches only the empty search.
            string text = (SearchText ?? string.Empty).Trim();
            Items = _allItems
                .Where(x => text.Length == 0 || (x.Description ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
        }

        private void SelectItem(SearchableListItem item)
        {
            if (item == null)
            {
                // A null item is ignored, so nothing is selected or closed.
                return;
            }
            if (!MultiSelect)
            {
                Close(item);
                return;
            }
            // Remove returns false when the item was not chosen, and then it is added, so each tap
            // toggles it.
            if (!SelectedItems.Remove(item))
            {
                SelectedItems.Add(item);
            }
            NotifyPropertyChanged(m => m.SelectedItemsText);
        }

        private void Done()
        {
            // In single mode Done does nothing, because a tap has already closed the list.
            if (MultiSelect)
            {
                Close(SelectedItems);
            }
        }

        private void Cancel()
        {
            // A null choice skips the handler, but the closing message is still sent.
            Close(null);
        }

        /// <summary>
        /// The list closes first, then the handler gets the choice (so a handler that pops a modal
        /// itself finds none left), then "SearchableListClosing" is sent.
        /// </summary>
        private async void Close(object choice)
        {
            // Pops whatever page is on top of the modal stack. When the stack is empty, nothing is
            // popped and the handler still runs.
            if (Navigation != null && Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync();
            }
            if (choice != null)
            {
                // In multi mode the sender is the live SelectedItems collection, not a copy. It is
                // passed even when empty, so the handler runs on Done with nothing chosen.
                ItemSelected?.Invoke(choice, EventArgs.Empty);
            }
            // Sent on every close, whether an item was chosen, the items were done or the list was
            // cancelled.
            MessagingCenter.Send<IClosingSearchableListMessage>(new ClosingSearchableListMessage(), "SearchableListClosing");
        }
    }
}
