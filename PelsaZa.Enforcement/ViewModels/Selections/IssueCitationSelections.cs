using System;
using System.Collections.Generic;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Holds the officer's entries for one citation: vehicle, violations, location, comments and
    /// photos. IssueCitationState hands it to the validator step by step.
    /// </summary>
    public class IssueCitationSelections
    {
        public Veh_Type_Ref VehicleType { get; set; }

        public Veh_Make_Ref VehicleMake { get; set; }

        public Veh_Model_Ref VehicleModel { get; set; }

        public Veh_Color_Ref VehicleColor { get; set; }

        public Veh_Style_Ref VehicleStyle { get; set; }

        public string VIN { get; set; }

        public string PermitNumber { get; set; }

        public string PlateNumber { get; set; }

        public List<Cit_Violation_Codes_Ref> Violations { get; set; }

        public Cit_Location_Ref Location { get; set; }

        public Cit_Comments_Ref PublicComment { get; set; }

        public Cit_Comments_Ref PrivateComment { get; set; }

        public string LocationComment { get; set; }

        public string MeterNumber { get; set; }

        public string BlockNumber { get; set; }

        public bool IsNonParking { get; set; }

        public bool IsCourtViolation { get; set; }

        public DateTime CourtDate { get; set; }

        /// <summary>
        /// The view model reads the image source through these, so they start as empty images
        /// rather than null.
        /// </summary>
        public DatabaseImage ContextImage { get; set; }

        public DatabaseImage PlateImage { get; set; }

        public List<DatabaseImage> SupportingImages { get; set; }

        public bool PlateExpirationRequired { get; set; }

        public DateTime PlateExpiration { get; set; }

        /// <summary>
        /// Strings start empty, lists empty and images as empty images; reference lookups stay
        /// null until chosen.
        /// </summary>
        public IssueCitationSelections()
        {
            Violations = new List<Cit_Violation_Codes_Ref>();
            ContextImage = new DatabaseImage();
            PlateImage = new DatabaseImage();
            SupportingImages = new List<DatabaseImage>();

            VIN = String.Empty;
            PermitNumber = String.Empty;
            PlateNumber = String.Empty;
            LocationComment = String.Empty;
            MeterNumber = String.Empty;
            BlockNumber = String.Empty;
        }
    }
}
