using System;
using System.Threading.Tasks;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services.Interfaces
{
    /// <summary>
    /// The officer's location (campus/district) that filters zones and violations.
    /// </summary>
    public interface ILocationFilteringService
    {
        /// <summary>
        /// Sends "ShowLocationSelect" with the officer's locations to choose from.
        /// </summary>
        Task FilterLocationsForUser(int psnlId);

        /// <summary>
        /// Saves the chosen location (PersonnelLocation setting).
        /// </summary>
        void SetPersonnelLocation(Guid locationUid);

        /// <summary>
        /// Sends "SetDefaultState" with the location's default state.
        /// </summary>
        Task SendSetDefaultStateMessage(Guid locationUid);

        /// <summary>
        /// Sends "ShowLocationNotes" with the location's notes, or "ShowZoneSelect" when it has none.
        /// </summary>
        Task ShowLocationNotes(Guid locationUid);

        /// <summary>
        /// The saved location; null when none is saved.
        /// </summary>
        Task<LocationNotes> GetSelectedLocation();
    }
}
