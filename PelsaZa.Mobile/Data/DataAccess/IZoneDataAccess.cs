using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public interface IZoneDataAccess
    {
        /// <summary>
        /// The zone with the id; null when none.
        /// </summary>
        Task<Zones> GetZone(Guid zoneUid);
        /// <summary>
        /// The active zones of the location (all active zones for Guid.Empty), by name.
        /// </summary>
        Task<List<Zones>> GetActiveZones(Guid locationUid);
    }
}
