using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    /// <summary>
    /// Boot/tow records on the device. Failures are logged and come back as false or empty.
    /// </summary>
    public interface IBootTowDataAccess
    {
        Task<List<Boot_Tow_Lots>> GetBootTowLots();
        Task<List<Boot_Tow_Activity_Type_Ref>> GetBootTowActivityTypes();
        Task<bool> InsertActivity(Boot_Tow_Activity activity);
        /// <summary>
        /// The boot/tow records the officer made, newest first.
        /// </summary>
        Task<List<Boot_Tow>> GetBootTowRecords(int psnlId);
    }
}
