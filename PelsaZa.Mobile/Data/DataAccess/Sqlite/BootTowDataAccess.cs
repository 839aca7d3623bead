/*
 * Reads and writes the boot/tow data kept in the device database. Every method goes through the
 * inherited Run, which logs any exception and returns the given failure value instead. Lists
 * therefore come back empty, and inserts report false, when the database call throws.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public class BootTowDataAccess : SqliteDataAccess, IBootTowDataAccess
    {
        public BootTowDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
            : base(database, loggingManager)
        {
        }

        public Task<List<Boot_Tow_Lots>> GetBootTowLots()
        {
            return Run(db => db.Table<Boot_Tow_Lots>().OrderBy(x => x.btl_name).ToListAsync(),
                new List<Boot_Tow_Lots>(), nameof(GetBootTowLots));
        }

        public Task<List<Boot_Tow_Activity_Type_Ref>> GetBootTowActivityTypes()
        {
            return Run(db => db.Table<Boot_Tow_Activity_Type_Ref>().OrderBy(x => x.btat_name).ToListAsync(),
                new List<Boot_Tow_Activity_Type_Ref>(), nameof(GetBootTowActivityTypes));
        }

        public Task<bool> InsertActivity(Boot_Tow_Activity activity)
        {
            // InsertAsync returns the number of rows written, so true means exactly one row went
            // in.
            return Run(async db => await db.InsertAsync(activity) == 1, false, nameof(InsertActivity));
        }

        public Task<List<Boot_Tow>> GetBootTowRecords(int psnlId)
        {
            // Filters on the officer's psnl_id and sorts by bt_date descending, so index 0 is the
            // newest record.
            return Run(db => db.Table<Boot_Tow>().Where(x => x.psnl_id == psnlId).OrderByDescending(x => x.bt_date).ToListAsync(),
                new List<Boot_Tow>(), nameof(GetBootTowRecords));
        }
    }
}
