/*
 * Reference row of a vehicle make, keyed by Make_id; GetVehicleMakes sorts by its display name.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Veh_Make_Ref")]
    public class Veh_Make_Ref
    {
        [PrimaryKey]
        public int Make_id { get; set; }
        public string Make_display_name { get; set; }
    }
}
