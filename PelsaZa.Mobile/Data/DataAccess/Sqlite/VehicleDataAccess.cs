/*
 * Reads and writes vehicle-related rows of the device's SQLite database: reference lists sorted by
 * display name, vehicles found by plate or by permit, a vehicle's permits, sticker notifications
 * and tire chalks. Every public method passes the base class's Run three things: the work to do on
 * the async connection, a default value of its result type, and its own name. Plate comparisons
 * apply upper() to both sides, so letter case never decides a match. Permit lookups keep only
 * active rows that IsCurrent accepts. The private GetCurrentNotification serves both the public
 * lookup and ApplySticker, so both treat the same row as current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;
using SQLite;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public class VehicleDataAccess : SqliteDataAccess, IVehicleDataAccess
    {
        public VehicleDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
            : base(database, loggingManager)
        {
        }

        public Task<List<Sticker_Type_Ref>> GetStickerTypes()
        {
            return Run(db => db.Table<Sticker_Type_Ref>().OrderBy(x => x.st_name).ToListAsync(),
                new List<Sticker_Type_Ref>(), nameof(GetStickerTypes));
        }

        /// <summary>
        /// The row with the stn_uid is updated; else the vehicle's current notification is updated
        /// in place (it keeps its id); else the notification is inserted.
        /// </summary>
        public Task<bool> ApplySticker(Sticker_Notification notification)
        {
            return Run(async db =>
            {
                // FindAsync looks the row up by primary key; null means no stored notification has
                // this stn_uid, so the vehicle or plate decides what happens next.
                if (await db.FindAsync<Sticker_Notification>(notification.stn_uid) == null)
                {
                    Sticker_Notification current = await GetCurrentNotification(db, notification.veh_uid,
                        notification.stn_license_plate, notification.stn_state_id);
                    if (current == null)
                    {
                        // InsertAsync returns the count of rows added, so true means the single
                        // new row was written.
                        return await db.InsertAsync(notification) == 1;
                    }
                    // Taking the current row's id makes the update below overwrite the latest
                    // notification instead of adding a second row.
                    notification.stn_uid = current.stn_uid;
                }
                // UpdateAsync matches on stn_uid and returns the rows changed; 1 means the row was
                // found and rewritten.
                return await db.UpdateAsync(notification) == 1;
            }, false, nameof(ApplySticker));
        }

        public Task<List<Vehicles>> GetVehiclesByPlate(string plate, int stateId)
        {
            // Example: plate "abc123" with state 5 matches a stored "ABC123" only when its
            // veh_state_id is also 5; several vehicles may come back.
            return Run(db => db.QueryAsync<Vehicles>(
                "select * from Vehicles where upper(veh_license_plate) = upper(?) and veh_state_id = ?", plate, stateId),
                new List<Vehicles>(), nameof(GetVehiclesByPlate));
        }

        public Task<List<Vehicles>> GetVehiclesByPermit(string permitNumber)
        {
            return Run(async db =>
            {
                List<Permits> permits = await db.QueryAsync<Permits>(
                    "select * from Permits where upper(per_number) = upper(?) and per_is_active = 1", permitNumber);
                List<Vehicles> vehicles = new List<Vehicles>();
                // Permits without a veh_uid are skipped, since there is no vehicle to load for
                // them.
                foreach (Permits permit in permits.Where(IsCurrent).Where(p => p.veh_uid != null))
                {
                    // FindAsync yields null when the permit names a vehicle that is not stored,
                    // hence the null check below.
                    Vehicles vehicle = await db.FindAsync<Vehicles>(permit.veh_uid.Value);
                    // Several current permits with the same number can point at one vehicle; each
                    // veh_uid is added once, in permit order.
                    if (vehicle != null && !vehicles.Any(v => v.veh_uid == vehicle.veh_uid))
                    {
                        vehicles.Add(vehicle);
                    }
                }
                return vehicles;
            }, new List<Vehicles>(), nameof(GetVehiclesByPermit));
        }

        public Task<List<Permits>> GetVehiclePermits(Guid vehUid, Guid? zoneUid)
        {
            return Run(async db =>
            {
                List<Permits> permits = await db.QueryAsync<Permits>(
                    "select * from Permits where veh_uid = ? and per_is_active = 1", vehUid);
                // Permits of the given zone sort first (key 0) and the rest after (key 1), each
                // group by number. With zone Z and permits B in Z, A elsewhere and C in Z, the
                // order is B, C, A. When zoneUid is null no pr_uid equals it, so the list is
                // simply by number.
                return permits.Where(IsCurrent).OrderBy(p => p.pr_uid == zoneUid ? 0 : 1).ThenBy(p => p.per_number).ToList();
            }, new List<Permits>(), nameof(GetVehiclePermits));
        }

        public Task<Sticker_Notification> GetCurrentNotification(Guid? vehUid, string plate, int stateId)
        {
            return Run(db => GetCurrentNotification(db, vehUid, plate, stateId), null, nameof(GetCurrentNotification));
        }

        public Task<Tire_Chalk> GetActiveTireChalk(string plate, int stateId)
        {
            // The newest active chalk by start time, or null when the plate and state have none.
            return Run(async db => (await db.QueryAsync<Tire_Chalk>(
                "select * from Tire_Chalk where upper(tc_license_plate) = upper(?) and tc_state_id = ? and tc_is_active = 1 order by tc_start_datetime desc limit 1",
                plate, stateId)).FirstOrDefault(), null, nameof(GetActiveTireChalk));
        }

        public Task<bool> SaveTireChalk(Tire_Chalk chalk)
        {
            // InsertOrReplaceAsync keys on tc_uid: an existing chalk with that id is overwritten,
            // otherwise a row is added.
            return Run(async db => await db.InsertOrReplaceAsync(chalk) == 1, false, nameof(SaveTireChalk));
        }

        public Task<List<States_Ref>> GetStates()
        {
            return Run(db => db.Table<States_Ref>().OrderBy(x => x.State_display_name).ToListAsync(),
                new List<States_Ref>(), nameof(GetStates));
        }

        public Task<List<Veh_Type_Ref>> GetVehicleTypes()
        {
            return Run(db => db.Table<Veh_Type_Ref>().OrderBy(x => x.Type_display_name).ToListAsync(),
                new List<Veh_Type_Ref>(), nameof(GetVehicleTypes));
        }

        public Task<List<Veh_Make_Ref>> GetVehicleMakes()
        {
            return Run(db => db.Table<Veh_Make_Ref>().OrderBy(x => x.Make_display_name).ToListAsync(),
                new List<Veh_Make_Ref>(), nameof(GetVehicleMakes));
        }

        public Task<List<Veh_Model_Ref>> GetVehicleModels()
        {
            return Run(db => db.Table<Veh_Model_Ref>().OrderBy(x => x.model_display_name).ToListAsync(),
                new List<Veh_Model_Ref>(), nameof(GetVehicleModels));
        }

        public Task<List<Veh_Color_Ref>> GetVehicleColors()
        {
            return Run(db => db.Table<Veh_Color_Ref>().OrderBy(x => x.Color_display_name).ToListAsync(),
                new List<Veh_Color_Ref>(), nameof(GetVehicleColors));
        }

        public Task<List<Veh_Style_Ref>> GetVehicleStyles()
        {
            return Run(db => db.Table<Veh_Style_Ref>().OrderBy(x => x.Style_display_name).ToListAsync(),
                new List<Veh_Style_Ref>(), nameof(GetVehicleStyles));
        }

        /// <summary>
        /// Both ends count as current and the check uses local time, so an end date stored at
        /// midnight ends the permit as that day begins.
        /// </summary>
        private static bool IsCurrent(Permits permit)
        {
            return permit.per_start_date <= DateTime.Now && DateTime.Now <= permit.per_end_date;
        }

        private static async Task<Sticker_Notification> GetCurrentNotification(SQLiteAsyncConnection db, Guid? vehUid, string plate, int stateId)
        {
            // A null or empty vehUid falls back to plate and state, compared without regard to
            // case; either way the newest by stn_applied_date is taken.
            List<Sticker_Notification> found = vehUid != null && vehUid != Guid.Empty
                ? await db.QueryAsync<Sticker_Notification>(
                    "select * from Sticker_Notification where veh_uid = ? order by stn_applied_date desc limit 1", vehUid.Value)
                : await db.QueryAsync<Sticker_Notification>(
                    "select * from Sticker_Notification where upper(stn_license_plate) = upper(?) and stn_state_id = ? order by stn_applied_date desc limit 1",
                    plate, stateId);
            // Null when nothing matches, which ApplySticker takes as the signal to insert a new
            // row.
            return found.FirstOrDefault();
        }
    }
}
