using System;
using System.Collections.Generic;
using PelsaZa.Data.Model;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// A vehicle as found by a search (or a new one for a plate not on record): its ids, the
    /// display names of its details, its permit, read and sticker.
    /// </summary>
    public class VehicleInfo
    {
        public VehicleInfo()
        {
            Citations = new List<Citations>();
        }

        /// <summary>
        /// The name of the search type that found the vehicle.
        /// </summary>
        public string SearchType { get; set; }
        public Guid? Veh_uid { get; set; }
        /// <summary>
        /// The id of this sighting of the vehicle (the read's id when it came from a read).
        /// </summary>
        public Guid Hit_uid { get; set; }
        public DateTime ReadTime { get; set; }
        public string Plate { get; set; }
        /// <summary>
        /// The state's display name.
        /// </summary>
        public string State { get; set; }
        public int State_Id { get; set; }
        public string Vehicle_VIN { get; set; }
        public int? Type_Id { get; set; }
        public int? Make_Id { get; set; }
        public int? Model_Id { get; set; }
        public int? Color_Id { get; set; }
        public int? Style_Id { get; set; }
        public string Type { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Color { get; set; }
        public string Style { get; set; }
        /// <summary>
        /// The permit number, null when the vehicle has none.
        /// </summary>
        public string Permit { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        /// <summary>
        /// The read the vehicle came from; null for a search.
        /// </summary>
        public LPR_Read Read { get; set; }
        /// <summary>
        /// The vehicle's current warning sticker; null when it has none.
        /// </summary>
        public Sticker_Notification CurrentNotification { get; set; }
        /// <summary>
        /// The citations written for the vehicle.
        /// </summary>
        public List<Citations> Citations { get; set; }
    }
}
