/*
 * Row of a motorist assist keyed by mapp_UID. It holds the arrival and time stamp, the officer,
 * the person's name and licence, the vehicle's plate and state, and the lot, type, activity,
 * invoice and address. State is [Ignore], so the table has no such column and rows read back leave
 * it null until filled.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// A motorist assist.
    /// </summary>
    [Table("MAPP")]
    public class MAPP
    {
        [PrimaryKey]
        public Guid mapp_UID { get; set; }
        public DateTime mapp_Arrived { get; set; }
        public bool mapp_Is_Active { get; set; }
        public DateTime mapp_TimeStamp { get; set; }
        public int mapp_prsnl_id { get; set; }
        public string mapp_First { get; set; }
        public string mapp_Last { get; set; }
        public string mapp_Employee_DL { get; set; }
        public string mapp_Number { get; set; }
        public string mapp_Plate { get; set; }
        public string mapp_State { get; set; }
        /// <summary>
        /// mapp_State_ID has the int type of States_Ref.State_id, which State resolves.
        /// </summary>
        public int mapp_State_ID { get; set; }
        public Guid? mapp_Vehicle_ID { get; set; }
        public int mapp_Lot_ID { get; set; }
        public Guid mapp_Type_UID { get; set; }
        public Guid? mapp_act_uid { get; set; }
        public string mapp_Invoice_Number { get; set; }
        public string mapp_Address { get; set; }

        /// <summary>
        /// The state of mapp_State_ID, filled by the data access (not stored).
        /// </summary>
        [Ignore]
        public States_Ref State { get; set; }
    }
}
