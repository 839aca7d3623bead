/*
 * Reads zones from the device database through the base class's Run: one zone by its key, or the
 * active zones of a location sorted by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public class ZoneDataAccess : SqliteDataAccess, IZoneDataAccess
    {
        public ZoneDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
            : base(database, loggingManager)
        {
        }

        public Task<Zones> GetZone(Guid zoneUid)
        {
            return Run(db => db.FindAsync<Zones>(zoneUid), null, nameof(GetZone));
        }

        public Task<List<Zones>> GetActiveZones(Guid locationUid)
        {
            // Guid.Empty means every location, so zones with a null loc_uid appear only then;
            // otherwise only active zones whose loc_uid equals the given id come back.
            return Run(db => locationUid == Guid.Empty
                    ? db.Table<Zones>().Where(x => x.pr_is_active).OrderBy(x => x.pr_name).ToListAsync()
                    : db.QueryAsync<Zones>("select * from Zones where pr_is_active = 1 and loc_uid = ? order by pr_name", locationUid),
                new List<Zones>(), nameof(GetActiveZones));
        }
    }
}
