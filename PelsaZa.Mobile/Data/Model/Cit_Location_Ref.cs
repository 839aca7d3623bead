/*
 * Reference row of a place where citations are written, keyed by cit_loc_id, with its display
 * name, zone and active flag.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Cit_Location_Ref")]
    public class Cit_Location_Ref
    {
        [PrimaryKey]
        public int cit_loc_id { get; set; }
        public string cit_loc_display_name { get; set; }
        /// <summary>
        /// The zone (pr_uid) the location lies in.
        /// </summary>
        public Guid pr_uid { get; set; }
        public bool cit_loc_is_active { get; set; }
        public bool cit_loc_print_citation { get; set; }
        /// <summary>
        /// Per-location switches for printing and for requiring plate verification, make, color and
        /// style.
        /// </summary>
        public bool cit_loc_require_plate_verification { get; set; }
        public bool cit_loc_require_vehicle_make { get; set; }
        public bool cit_loc_require_vehicle_color { get; set; }
        public bool cit_loc_require_vehicle_style { get; set; }
    }
}
