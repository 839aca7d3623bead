/*
 * Officer row keyed by psnl_id, sharing name and int type with the psnl_id columns of other rows.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// An officer.
    /// </summary>
    [Table("Personnel_Resource_Ref")]
    public class Personnel_Resource_Ref
    {
        [PrimaryKey]
        public int psnl_id { get; set; }
        public string psnl_full_name { get; set; }
    }
}
