/*
 * Reference row naming a motorist assist type; MAPP.mapp_Type_UID has the type of its key.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("MAPP_Type")]
    public class MAPP_Type
    {
        [PrimaryKey]
        public Guid mapp_type_uid { get; set; }
        public string mapp_type_name { get; set; }
    }
}
