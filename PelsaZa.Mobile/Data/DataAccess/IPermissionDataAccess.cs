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
        /// <summary>
        /// The locations the officer may work in (Personnel_Location); empty when none.
        /// </summary>
        Task<List<Location_Ref>> GetPersonnelLocations(int psnlId);
        /// <summary>
        /// The location with its notes and default state; null when none.
        /// </summary>
        Task<Location_Ref> GetLocation(Guid locationUid);
        /// <summary>
        /// The officer row; null when none.
        /// </summary>
        Task<Personnel_Resource_Ref> GetPersonnel(int psnlId);
        Task<List<Lots>> GetLots();
    }
}
