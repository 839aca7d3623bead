using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public interface IVehicleDataAccess
    {
        Task<List<Sticker_Type_Ref>> GetStickerTypes();
        /// <summary>
        /// Inserts the notification, or updates it when one with its stn_uid exists.
        /// </summary>
        Task<bool> ApplySticker(Sticker_Notification notification);
        /// <summary>
        /// The vehicles with the plate (any case) and state.
        /// </summary>
        Task<List<Vehicles>> GetVehiclesByPlate(string plate, int stateId);
        /// <summary>
        /// The vehicles holding an active permit with the number.
        /// </summary>
        Task<List<Vehicles>> GetVehiclesByPermit(string permitNumber);
        /// <summary>
        /// The vehicle's active permits (per_is_active, today within start..end), the one for the
        /// zone first when zoneUid is given; empty when none.
        /// </summary>
        Task<List<Permits>> GetVehiclePermits(Guid vehUid, Guid? zoneUid);
        /// <summary>
        /// The vehicle's newest sticker notification (by veh_uid when given, else plate and state);
        /// null when none.
        /// </summary>
        Task<Sticker_Notification> GetCurrentNotification(Guid? vehUid, string plate, int stateId);
        /// <summary>
        /// The active tire chalk of the plate and state; null when none.
        /// </summary>
        Task<Tire_Chalk> GetActiveTireChalk(string plate, int stateId);
        /// <summary>
        /// Inserts or updates the tire chalk (tc_is_active = false ends it).
        /// </summary>
        Task<bool> SaveTireChalk(Tire_Chalk chalk);
        Task<List<States_Ref>> GetStates();
        Task<List<Veh_Type_Ref>> GetVehicleTypes();
        Task<List<Veh_Make_Ref>> GetVehicleMakes();
        Task<List<Veh_Model_Ref>> GetVehicleModels();
        Task<List<Veh_Color_Ref>> GetVehicleColors();
        Task<List<Veh_Style_Ref>> GetVehicleStyles();
    }
}
