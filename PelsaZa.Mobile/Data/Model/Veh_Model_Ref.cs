/*
 * Reference row of a vehicle model; model_make_id has the type of Veh_Make_Ref.Make_id.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Veh_Model_Ref")]
    public class Veh_Model_Ref
    {
        [PrimaryKey]
        public int model_id { get; set; }
        public int model_make_id { get; set; }
        public string model_display_name { get; set; }
    }
}
