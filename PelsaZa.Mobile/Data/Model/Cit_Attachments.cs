/*
 * Table row holding only a cit_uid; it declares no primary key.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Cit_Attachments")]
    public class Cit_Attachments
    {
        public Guid cit_uid { get; set; }
    }
}
