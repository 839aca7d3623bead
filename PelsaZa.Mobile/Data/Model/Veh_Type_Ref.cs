/*
 * Reference row of a vehicle type with a flag marking a default; GetVehicleTypes sorts by display
 * name.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Veh_Type_Ref")]
    public class Veh_Type_Ref
    {
        [PrimaryKey]
        public int Type_id { get; set; }
        public string Type_display_name { get; set; }
        public bool Type_is_default { get; set; }
    }
}
