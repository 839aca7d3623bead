using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Cit_Attachments")]
    public class Cit_Attachments
    {
        [PrimaryKey]
        public Guid cita_uid { get; set; }
        public Guid cit_uid { get; set; }
        public string cita_type { get; set; }
        public byte[] cita_data { get; set; }
        public bool cita_is_uploaded { get; set; }
    }
}
