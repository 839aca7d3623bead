/*
 * Reference row naming a boot or tow lot, keyed by btl_uid.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Boot_Tow_Lots")]
    public class Boot_Tow_Lots
    {
        [PrimaryKey]
        public Guid btl_uid { get; set; }
        public string btl_name { get; set; }
    }
}
