/*
 * A sticker applied to a vehicle or plate, keyed by stn_uid.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A warning sticker applied to a vehicle.
    /// </summary>
    [Table("Sticker_Notification")]
    public class Sticker_Notification
    {
        [PrimaryKey]
        public Guid stn_uid { get; set; }
        public Guid st_uid { get; set; }
        /// <summary>
        /// With veh_uid set, the current notification is found by vehicle; otherwise it is found by
        /// plate and state, newest stn_applied_date first.
        /// </summary>
        public Guid? veh_uid { get; set; }
        public string stn_license_plate { get; set; }
        public int stn_state_id { get; set; }
        public DateTime stn_applied_date { get; set; }
        public int psnl_id { get; set; }
    }
}
