using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A boot or tow record.
    /// </summary>
    [Table("Boot_Tow")]
    public class Boot_Tow
    {
        [PrimaryKey]
        public Guid bt_uid { get; set; }
        public bool bt_is_tow { get; set; }
        public string bt_license_plate { get; set; }
        public int bt_state_id { get; set; }
        public DateTime bt_date { get; set; }
        public int psnl_id { get; set; }
        /// <summary>
        /// The impound lot space assigned to the record; null until one is assigned.
        /// </summary>
        public string bt_space { get; set; }
    }
}
