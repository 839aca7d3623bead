/*
 * Reference row naming a lot, keyed by lot_id, the int type of MAPP.mapp_Lot_ID.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Lots")]
    public class Lots
    {
        [PrimaryKey]
        public int lot_id { get; set; }
        public string lot_name { get; set; }
    }
}
