using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A parking permit of a vehicle for a zone.
    /// </summary>
    [Table("Permits")]
    public class Permits
    {
        [PrimaryKey]
        public Guid per_uid { get; set; }
        public string per_number { get; set; }
        public Guid? veh_uid { get; set; }
        public Guid pr_uid { get; set; }
        public DateTime per_start_date { get; set; }
        public DateTime per_end_date { get; set; }
        public bool per_is_active { get; set; }
    }
}
