/*
 * Reference row of a vehicle color, keyed by Color_id; GetVehicleColors sorts by its display name.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Veh_Color_Ref")]
    public class Veh_Color_Ref
    {
        [PrimaryKey]
        public int Color_id { get; set; }
        public string Color_display_name { get; set; }
    }
}
