using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// An officer location (a campus or district): its zones, default state and notes.
    /// </summary>
    [Table("Location_Ref")]
    public class Location_Ref
    {
        [PrimaryKey]
        public Guid loc_uid { get; set; }
        public string loc_display_name { get; set; }
        public int loc_default_state_id { get; set; }
        public string loc_notes { get; set; }
    }
}
