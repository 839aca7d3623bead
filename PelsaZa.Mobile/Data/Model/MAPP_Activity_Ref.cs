/*
 * Reference row naming a motorist assist activity, keyed by mapp_act_uid, the name MAPP uses for
 * its nullable link.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("MAPP_Activity_Ref")]
    public class MAPP_Activity_Ref
    {
        [PrimaryKey]
        public Guid mapp_act_uid { get; set; }
        public string mapp_act_name { get; set; }
    }
}
