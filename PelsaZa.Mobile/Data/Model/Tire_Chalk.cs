using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A tire chalk: the time a vehicle was first seen parked.
    /// </summary>
    [Table("Tire_Chalk")]
    public class Tire_Chalk
    {
        [PrimaryKey]
        public Guid tc_uid { get; set; }
        public string tc_license_plate { get; set; }
        public int tc_state_id { get; set; }
        public DateTime tc_start_datetime { get; set; }
        public bool tc_is_active { get; set; }
    }
}
