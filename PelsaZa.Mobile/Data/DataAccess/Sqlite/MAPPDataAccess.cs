/*
 * Keeps the device's motor assist records. Readers list the active assists, newest arrival first,
 * with each one's state row attached. Writers store a new assist with its signature in one
 * transaction, or update one. Setting an outcome on update takes the assist out of the active
 * list. All calls go through Run, so failures are logged and return false or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public class MAPPDataAccess : SqliteDataAccess, IMAPPDataAccess
    {
        public MAPPDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
            : base(database, loggingManager)
        {
        }

        public Task<List<MAPP>> GetActiveMAPPs()
        {
            return Run(async db =>
            {
                // Only active rows, sorted by arrival time descending.
                List<MAPP> mapps = await db.Table<MAPP>().Where(x => x.mapp_Is_Active).OrderByDescending(x => x.mapp_Arrived).ToListAsync();
                List<States_Ref> states = await db.Table<States_Ref>().ToListAsync();
                foreach (MAPP mapp in mapps)
                {
                    // States are matched in memory from one full read. An assist whose state id
                    // has no row keeps State null.
                    mapp.State = states.FirstOrDefault(s => s.State_id == mapp.mapp_State_ID);
                }
                return mapps;
            }, new List<MAPP>(), nameof(GetActiveMAPPs));
        }

        public Task<List<MAPP_Type>> GetMAPPTypes()
        {
            return Run(db => db.Table<MAPP_Type>().OrderBy(x => x.mapp_type_name).ToListAsync(),
                new List<MAPP_Type>(), nameof(GetMAPPTypes));
        }

        public Task<List<MAPP_Activity_Ref>> GetMAPPActivityTypes()
        {
            return Run(db => db.Table<MAPP_Activity_Ref>().OrderBy(x => x.mapp_act_name).ToListAsync(),
                new List<MAPP_Activity_Ref>(), nameof(GetMAPPActivityTypes));
        }

        public Task<bool> InsertMAPP(MAPP mapp, MAPP_Signatures signature, string personnelName)
        {
            return Run(async db =>
            {
                // The assist and its signature are stored together: if either insert throws,
                // neither is kept.
                await db.RunInTransactionAsync(tx =>
                {
                    tx.Insert(mapp);
                    tx.Insert(signature);
                });
                // Logged only after the transaction commits.
                Logger.Info($"Motor assist {mapp.mapp_UID} stored by {personnelName}", nameof(InsertMAPP));
                return true;
            }, false, nameof(InsertMAPP));
        }

        public Task<bool> UpdateMAPP(MAPP mapp)
        {
            return Run(async db =>
            {
                // Any outcome id marks the assist inactive before saving, so the next
                // GetActiveMAPPs leaves it out.
                if (mapp.mapp_act_uid != null)
                {
                    mapp.mapp_Is_Active = false;
                }
                return await db.UpdateAsync(mapp) == 1;
            }, false, nameof(UpdateMAPP));
        }
    }
}
