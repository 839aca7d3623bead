using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A licence plate read (a hit).
    /// </summary>
    [Table("LPR_Read")]
    public class LPR_Read
    {
        [PrimaryKey]
        public Guid read_uid { get; set; }
        /// <summary>
        /// The ticket numbers of the citations written for this read, comma separated.
        /// </summary>
        public string read_ticket_numbers { get; set; }
    }
}
