using System;
using System.Threading.Tasks;

namespace PelsaZa.Mobile.Services
{
    public interface IZoneService
    {
        /// <summary>
        /// True when the zone has an enforcement profile that allows citations.
        /// </summary>
        Task<bool> CheckZoneAllowsCitations(Guid zoneUid);

        /// <summary>
        /// Shows the zone's alerts as alerts, one after the other.
        /// </summary>
        Task DisplayZoneAlerts(Guid zoneUid);
    }
}
