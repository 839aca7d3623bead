/*
 * Reference row naming a boot or tow justification, keyed by btj_uid.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Boot_Tow_Justifications")]
    public class Boot_Tow_Justifications
    {
        [PrimaryKey]
        public Guid btj_uid { get; set; }
        public string btj_name { get; set; }
    }
}
