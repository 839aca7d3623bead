/*
 * A vehicle row, keyed by veh_uid, with plate, state, VIN and optional type, make, model, color
 * and style ids.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A known vehicle.
    /// </summary>
    [Table("Vehicles")]
    public class Vehicles
    {
        [PrimaryKey]
        public Guid veh_uid { get; set; }
        /// <summary>
        /// Lookups by plate compare this column in upper case together with veh_state_id, so plates
        /// differing only by case match.
        /// </summary>
        public string veh_license_plate { get; set; }
        public int veh_state_id { get; set; }
        public string veh_vin { get; set; }
        public int? veh_type_id { get; set; }
        public int? veh_make_id { get; set; }
        public int? veh_model_id { get; set; }
        public int? veh_color_id { get; set; }
        public int? veh_style_id { get; set; }
    }
}
