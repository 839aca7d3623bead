using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Cit_Violation_Codes_Ref")]
    public class Cit_Violation_Codes_Ref
    {
        [PrimaryKey]
        public int cit_vio_id { get; set; }
        public string cit_vio_display_name { get; set; }
        public bool cit_vio_is_field_data { get; set; }
        public bool cit_vio_is_active { get; set; }
        /// <summary>
        /// The officer location the violation is offered for; null for every location.
        /// </summary>
        public Guid? loc_uid { get; set; }
        public decimal Cost { get; set; }
        public decimal LateFee { get; set; }
        public int DaysUntilLate { get; set; }
    }
}
