using System;
using System.Collections.Generic;
using PelsaZa.Data.Model;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// One instance for the app: the officer, the lookups loaded at start and the current state
    /// the screens share.
    /// </summary>
    public class ApplicationInfo
    {
        public ApplicationInfo()
        {
            States = new List<States_Ref>();
            VehicleTypes = new List<Veh_Type_Ref>();
            VehicleMakes = new List<Veh_Make_Ref>();
            VehicleModels = new List<Veh_Model_Ref>();
            VehicleColors = new List<Veh_Color_Ref>();
            VehicleStyles = new List<Veh_Style_Ref>();
            CitationViolationCodes = new List<Cit_Violation_Codes_Ref>();
            CitationLocations = new List<Cit_Location_Ref>();
            Lots = new List<Lots>();
        }

        /// <summary>
        /// The signed-in officer.
        /// </summary>
        public Personnel_Resource_Ref Personnel { get; set; }

        public List<States_Ref> States { get; set; }
        public List<Veh_Type_Ref> VehicleTypes { get; set; }
        public List<Veh_Make_Ref> VehicleMakes { get; set; }
        public List<Veh_Model_Ref> VehicleModels { get; set; }
        public List<Veh_Color_Ref> VehicleColors { get; set; }
        public List<Veh_Style_Ref> VehicleStyles { get; set; }
        public List<Cit_Violation_Codes_Ref> CitationViolationCodes { get; set; }
        public List<Cit_Location_Ref> CitationLocations { get; set; }
        public List<Lots> Lots { get; set; }

        /// <summary>
        /// The zone chosen on the search screen; null when none is chosen.
        /// </summary>
        public Zones CurrentRestrictionZone { get; set; }

        /// <summary>
        /// The zone of the last citation started.
        /// </summary>
        public Zones LastZone { get; set; }

        /// <summary>
        /// The display name of the location of the last printed citation.
        /// </summary>
        public string LastLocation { get; set; }

        /// <summary>
        /// The tire chalk of the vehicle being cited; null when there is none.
        /// </summary>
        public Tire_Chalk CurrentChalk { get; set; }

        public bool IsNonParking { get; set; }
        public bool IsPaidLot { get; set; }
        public bool LiveLookups { get; set; }
        public bool DisplayingGPSAlert { get; set; }
        public bool DisplayingZoneDoesNotAllowCitations { get; set; }
        public int SearchCount { get; set; }
        public int CitationCount { get; set; }
        public DateTime LastCitationDate { get; set; }
    }
}
