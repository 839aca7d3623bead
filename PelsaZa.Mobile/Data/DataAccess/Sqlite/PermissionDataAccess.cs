/*
 * Looks up zones, permits, locations, personnel and lots in the device database. Each query goes
 * through Run, so failures are logged and return an empty list, Guid.Empty or null. The zone list
 * is the Zones rows with pr_is_active set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public class PermissionDataAccess : SqliteDataAccess, IPermissionDataAccess
    {
        public PermissionDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
            : base(database, loggingManager)
        {
        }

        public Task<List<Zones>> GetAllActivePermissionRestrictions()
        {
            return Run(db => db.Table<Zones>().Where(x => x.pr_is_active).OrderBy(x => x.pr_name).ToListAsync(),
                new List<Zones>(), nameof(GetAllActivePermissionRestrictions));
        }

        /// <summary>
        /// The active permit with the number first, else any permit with it; Guid.Empty when none.
        /// </summary>
        public Task<Guid> GetPermitID(string permitNumber)
        {
            return Run(async db =>
            {
                // The number is trimmed and compared without case, and active permits sort first.
                // " p-12 " finds an active P-12 ahead of an inactive one.
                List<Permits> permits = await db.QueryAsync<Permits>(
                    "select * from Permits where upper(per_number) = upper(?) order by per_is_active desc", permitNumber?.Trim());
                // With no matching permit, FirstOrDefault of the Guid ids gives Guid.Empty.
                return permits.Select(p => p.per_uid).FirstOrDefault();
            }, Guid.Empty, nameof(GetPermitID));
        }

        public Task<List<Location_Ref>> GetPersonnelLocations(int psnlId)
        {
            // Locations come only through the officer's Personnel_Location rows and are sorted by
            // display name.
            return Run(db => db.QueryAsync<Location_Ref>(
                "select l.* from Location_Ref l join Personnel_Location p on p.loc_uid = l.loc_uid where p.psnl_id = ? order by l.loc_display_name",
                psnlId), new List<Location_Ref>(), nameof(GetPersonnelLocations));
        }

        public Task<Location_Ref> GetLocation(Guid locationUid)
        {
            // A primary-key lookup: null when no row has the id.
            return Run(db => db.FindAsync<Location_Ref>(locationUid), null, nameof(GetLocation));
        }

        public Task<Personnel_Resource_Ref> GetPersonnel(int psnlId)
        {
            // A primary-key lookup on psnl_id: null when no row has the id.
            return Run(db => db.FindAsync<Personnel_Resource_Ref>(psnlId), null, nameof(GetPersonnel));
        }

        public Task<List<Lots>> GetLots()
        {
            return Run(db => db.Table<Lots>().OrderBy(x => x.lot_name).ToListAsync(), new List<Lots>(), nameof(GetLots));
        }
    }
}
