/*
 * Row of one activity on a boot or tow, keyed by bta_uid.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Boot_Tow_Activity")]
    public class Boot_Tow_Activity
    {
        [PrimaryKey]
        public Guid bta_uid { get; set; }
        /// <summary>
        /// bt_uid and btat_uid share names and types with the keys of Boot_Tow and
        /// Boot_Tow_Activity_Type_Ref.
        /// </summary>
        public Guid bt_uid { get; set; }
        public Guid btat_uid { get; set; }
        public DateTime bta_date_complete { get; set; }
        public string bta_gen_comment { get; set; }
        public int psnl_id { get; set; }
    }
}
