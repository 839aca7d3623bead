using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// The locations an officer may work in.
    /// </summary>
    [Table("Personnel_Location")]
    public class Personnel_Location
    {
        [PrimaryKey]
        public Guid pl_uid { get; set; }
        public int psnl_id { get; set; }
        public Guid loc_uid { get; set; }
    }
}
