/*
 * A citation row, keyed by cit_uid, holding the violation, amount, issuing officers and times, the
 * vehicle's plate and details, permit, GPS point, chalk time, comments and court date. Three
 * [Ignore] properties carry screen and print data that sqlite-net leaves out of the table, so rows
 * read back have them null.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A citation. One row per violation: the ticket number is given when it is stored.
    /// </summary>
    [Table("Citations")]
    public class Citations
    {
        [PrimaryKey]
        public Guid cit_uid { get; set; }
        public string cit_ticket_number { get; set; }
        /// <summary>
        /// cit_vio_id has the int type of the Cit_Violation_Codes_Ref key.
        /// </summary>
        public int cit_vio_id { get; set; }
        public decimal cit_amount { get; set; }
        public DateTime cit_violation_date { get; set; }
        public int cit_violation_psnl_id { get; set; }
        public DateTime? cit_issued_date { get; set; }
        public int? cit_issued_psnl_id { get; set; }
        public Guid cit_veh_read_uid { get; set; }
        public string cit_veh_license_plate { get; set; }
        public int cit_veh_state_id { get; set; }
        public string cit_veh_vin { get; set; }
        public DateTime? cit_veh_plate_expiration { get; set; }
        /// <summary>
        /// These nullable ids have the same types as the veh_type_id to veh_style_id columns of
        /// Vehicles.
        /// </summary>
        public int? cit_veh_type_id { get; set; }
        public int? cit_veh_make_id { get; set; }
        public int? cit_veh_model_id { get; set; }
        public int? cit_veh_color_id { get; set; }
        public int? cit_veh_style_id { get; set; }
        public string cit_permit_number { get; set; }
        /// <summary>
        /// cit_per_uid has the type of Permits.per_uid, made nullable.
        /// </summary>
        public Guid? cit_per_uid { get; set; }
        public double? cit_gps_x { get; set; }
        public double? cit_gps_y { get; set; }
        public DateTime? cit_chalk_datetime { get; set; }
        public string cit_comment_private { get; set; }
        public int? cit_comment_private_id { get; set; }
        public string cit_comment_public { get; set; }
        public int? cit_comment_public_id { get; set; }
        public string cit_comment_standard { get; set; }
        public bool cit_is_warning { get; set; }
        public DateTime? cit_court_date { get; set; }
        public string cit_meter_num { get; set; }
        public string cit_block_num { get; set; }
        public bool cit_is_import_candidate { get; set; }
        /// <summary>
        /// cit_location is an int, the type of Cit_Location_Ref.cit_loc_id; Location below carries
        /// its display name.
        /// </summary>
        public int cit_location { get; set; }

        /// <summary>
        /// The violations chosen for this citation (filled by the screen, not stored).
        /// </summary>
        [Ignore]
        public List<Cit_Violation_Codes_Ref> Violations { get; set; }

        [Ignore]
        public List<Cit_Attachments> Attachments { get; set; }

        /// <summary>
        /// The display name of cit_location, filled for printing (not stored).
        /// </summary>
        [Ignore]
        public string Location { get; set; }
    }
}
