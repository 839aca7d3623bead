/*
 * Reference row of a vehicle style, keyed by Style_id; GetVehicleStyles sorts by its display name.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Veh_Style_Ref")]
    public class Veh_Style_Ref
    {
        [PrimaryKey]
        public int Style_id { get; set; }
        public string Style_display_name { get; set; }
    }
}
