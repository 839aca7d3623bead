/*
 * Reference row of a citation comment, keyed by ccom_id, with flags marking it private and active.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Cit_Comments_Ref")]
    public class Cit_Comments_Ref
    {
        [PrimaryKey]
        public int ccom_id { get; set; }
        public string ccom_comment_display { get; set; }
        public bool ccom_is_private { get; set; }
        public bool ccom_is_active { get; set; }
    }
}
