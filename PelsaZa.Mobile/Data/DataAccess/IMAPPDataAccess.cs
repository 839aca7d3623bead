using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    /// <summary>
    /// Motor assists on the device.
    /// </summary>
    public interface IMAPPDataAccess
    {
        /// <summary>
        /// The active motor assists, each with its State filled.
        /// </summary>
        Task<List<MAPP>> GetActiveMAPPs();
        Task<List<MAPP_Type>> GetMAPPTypes();
        Task<List<MAPP_Activity_Ref>> GetMAPPActivityTypes();
        /// <summary>
        /// Stores the motor assist with its signature row (personnelName: the officer who made it).
        /// </summary>
        Task<bool> InsertMAPP(MAPP mapp, MAPP_Signatures signature, string personnelName);
        /// <summary>
        /// Stores the changed motor assist; one with an outcome (mapp_act_uid) is no longer active.
        /// </summary>
        Task<bool> UpdateMAPP(MAPP mapp);
    }
}
