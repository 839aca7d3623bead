/*
 * Reference row naming a boot or tow activity type, keyed by btat_uid.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Boot_Tow_Activity_Type_Ref")]
    public class Boot_Tow_Activity_Type_Ref
    {
        [PrimaryKey]
        public Guid btat_uid { get; set; }
        public string btat_name { get; set; }
    }
}
