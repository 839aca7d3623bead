using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// What a zone allows and the alerts it carries.
    /// </summary>
    public class ZoneService : IZoneService
    {
        private readonly IZoneDataAccess _zoneDataAccess;

        public ZoneService(IZoneDataAccess zoneDataAccess)
        {
            _zoneDataAccess = zoneDataAccess;
        }

        public async Task<bool> CheckZoneAllowsCitations(Guid zoneUid)
        {
            Zones zone = await _zoneDataAccess.GetZone(zoneUid);
            return zone != null && zone.pr_allows_citations;
        }

        /// <summary>
        /// Each line of the zone's alerts is one alert, titled with the zone's name; the next one
        /// shows when the officer has closed the previous one.
        /// </summary>
        public async Task DisplayZoneAlerts(Guid zoneUid)
        {
            Zones zone = await _zoneDataAccess.GetZone(zoneUid);
            if (zone == null || string.IsNullOrWhiteSpace(zone.pr_alerts))
            {
                return;
            }
            foreach (string alert in zone.pr_alerts.Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                await UserDialogs.Instance.AlertAsync(alert, zone.pr_name, AppResources.OkButtonText);
            }
        }
    }
}
