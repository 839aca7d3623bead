using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public interface IPermissionDataAccess
    {
        /// <summary>
        /// The active zones.
        /// </summary>
        Task<List<Zones>> GetAllActivePermissionRestrictions();
        /// <summary>
        /// The id of the permit with the number; Guid.Empty when none.
        /// </summary>
        Task<Guid> GetPermitID(string permitNumber);
    }
}
