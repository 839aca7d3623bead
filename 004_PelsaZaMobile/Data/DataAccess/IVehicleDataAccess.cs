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
    }
}
