using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Services.Interfaces;
using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.ViewModels;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// The officer's location: offered from the officer's Personnel_Location rows, kept in the
    /// PersonnelLocation setting, announced to the search screen by messages.
    /// </summary>
    public class LocationFilteringService : ILocationFilteringService
    {
        public const string PersonnelLocationSetting = "PersonnelLocation";

        private readonly IPermissionDataAccess _permissionDataAccess;
        private readonly ISettingsService _settingsService;
        private readonly INotificationService _notificationService;

        public LocationFilteringService(
            IPermissionDataAccess permissionDataAccess,
            ISettingsService settingsService,
            INotificationService notificationService)
        {
            _permissionDataAccess = permissionDataAccess;
            _settingsService = settingsService;
            _notificationService = notificationService;
        }

        /// <summary>
        /// The list (PersonnelLocation, DependencyId = the officer) opens only when the officer has
        /// a location; otherwise a toast says there is none.
        /// </summary>
        public async Task FilterLocationsForUser(int psnlId)
        {
            List<Location_Ref> locations = await _permissionDataAccess.GetPersonnelLocations(psnlId);
            // With no locations the officer gets a toast and the list never opens.
            if (locations.Count == 0)
            {
                _notificationService.DisplayToast(AppResources.NoResultsFoundMessage);
                return;
            }
            IShowLocationSelectionMessage message = new ShowLocationSelectionMessage
            {
                ListType = new SearchableListType
                {
                    Type = SearchableListType.ListType.PersonnelLocation,
                    Title = AppResources.LocationsTitle,
                    DependencyId = psnlId
                }
            };
            // The sender type and the "ShowLocationSelect" name must both match the subscriber's,
            // or MessagingCenter delivers nothing.
            MessagingCenter.Send<IShowLocationSelectionMessage>(message, "ShowLocationSelect");
        }

        public void SetPersonnelLocation(Guid locationUid)
        {
            // Only the uid is kept, and GetSelectedLocation looks the location up again from it.
            _settingsService.SetSetting(PersonnelLocationSetting, locationUid);
        }

        /// <summary>
        /// An unknown location sends 0 (the default state).
        /// </summary>
        public async Task SendSetDefaultStateMessage(Guid locationUid)
        {
            Location_Ref location = await _permissionDataAccess.GetLocation(locationUid);
            ISetDefaultStateMessage message = new SetDefaultStateMessage
            {
                StateId = location?.loc_default_state_id ?? 0
            };
            // The receiver must subscribe with the ISetDefaultStateMessage type and the
            // "SetDefaultState" name.
            MessagingCenter.Send<ISetDefaultStateMessage>(message, "SetDefaultState");
        }

        public async Task ShowLocationNotes(Guid locationUid)
        {
            Location_Ref location = await _permissionDataAccess.GetLocation(locationUid);
            // Notes that are only whitespace count as none.
            if (location != null && !string.IsNullOrWhiteSpace(location.loc_notes))
            {
                IShowLocationNotesMessage message = new ShowLocationNotesMessage
                {
                    Message = new LoadLocationNotesMessage { Location = ToLocationNotes(location) }
                };
                MessagingCenter.Send<IShowLocationNotesMessage>(message, "ShowLocationNotes");
            }
            else
            {
                // With no notes to show, this goes straight to zone selection.
                MessagingCenter.Send<IShowZoneSelectionMessage>(new ShowZoneSelectionMessage(), "ShowZoneSelect");
            }
        }

        public async Task<LocationNotes> GetSelectedLocation()
        {
            Guid locationUid = _settingsService.GetSetting<Guid>(PersonnelLocationSetting);
            // Guid.Empty stands for no location chosen.
            if (locationUid == Guid.Empty)
            {
                return null;
            }
            Location_Ref location = await _permissionDataAccess.GetLocation(locationUid);
            // A stored uid whose location row is gone also gives null, the same as no selection.
            return location == null ? null : ToLocationNotes(location);
        }

        /// <summary>
        /// Only the display name and notes are carried over.
        /// </summary>
        private static LocationNotes ToLocationNotes(Location_Ref location)
        {
            return new LocationNotes
            {
                DisplayName = location.loc_display_name,
                Notes = location.loc_notes
            };
        }
    }
}
