using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A permission restriction (zone).
    /// </summary>
    [Table("Zones")]
    public class Zones
    {
        [PrimaryKey]
        public Guid pr_uid { get; set; }
        public string pr_name { get; set; }
        public bool pr_is_active { get; set; }
        public bool pr_gps_enforced { get; set; }
        /// <summary>
        /// The zone outline as "x,y;x,y;..." (longitude,latitude pairs).
        /// </summary>
        public string pr_polygon { get; set; }
        public bool pr_is_paid_lot { get; set; }
        public bool pr_is_live_lookup { get; set; }
        /// <summary>
        /// True when the zone has an enforcement profile that allows citations.
        /// </summary>
        public bool pr_allows_citations { get; set; }
        /// <summary>
        /// Alert texts shown when the zone is chosen, one per line; empty for none.
        /// </summary>
        public string pr_alerts { get; set; }
        /// <summary>
        /// The officer location the zone belongs to.
        /// </summary>
        public Guid? loc_uid { get; set; }
    }
}
