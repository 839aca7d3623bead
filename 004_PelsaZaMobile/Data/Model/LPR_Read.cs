using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A licence plate read (a hit) with its position.
    /// </summary>
    [Table("LPR_Read")]
    public class LPR_Read
    {
        [PrimaryKey]
        public Guid read_uid { get; set; }
        public string read_license_plate { get; set; }
        public int read_state_id { get; set; }
        public DateTime read_datetime { get; set; }
        public double read_x { get; set; }
        public double read_y { get; set; }
        /// <summary>
        /// The ticket numbers of the citations written for this read, comma separated.
        /// </summary>
        public string read_ticket_numbers { get; set; }
    }
}
