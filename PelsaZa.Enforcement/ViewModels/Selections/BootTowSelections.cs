/*
 * Holds the values gathered for a boot or tow record. These are the vehicle reference choices and
 * identifiers; the violation, personnel, location and justification; damage photos; owner contact
 * details; truck and finish times; comments; and a signature with the signer's name. It has no
 * behaviour beyond its constructor, which sets starting values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Enforcement.ViewModels
{
    public class BootTowSelections
    {
        public Veh_Type_Ref VehicleType { get; set; }

        public Veh_Make_Ref VehicleMake{ get; set; }

        public Veh_Model_Ref VehicleModel { get; set; }

        public Veh_Color_Ref VehicleColor { get; set; }

        public Veh_Style_Ref VehicleStyle { get; set; }

        public string VIN { get; set; }

        public string PermitNumber { get; set; }

        public string PlateNumber { get; set; }

        public Cit_Violation_Codes_Ref Violation { get; set; }

        public Personnel_Resource_Ref Personnel { get; set; }

        public Cit_Location_Ref Location { get; set; }

        public Boot_Tow_Justifications Justification { get; set; }

        public List<FileImage> DamageImages { get; set; }

        public Customer_Subclassification CustomerSubclassification { get; set; }

        public States_Ref State { get; set; }

        /// <summary>
        /// The TimeSpan properties are not set in the constructor, so they start at TimeSpan.Zero.
        /// </summary>
        public TimeSpan TruckArrivalTime { get; set; }

        public string TruckArrival { get; set; }

        public string WreckerSlip { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Group { get; set; }

        public string PrimaryId { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Address { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string Zip { get; set; }

        public TimeSpan FinishTime { get; set; }

        public string GeneralComments { get; set; }

        public string VehicleContents { get; set; }

        /// <summary>
        /// Only a reference to the stream is held; nothing here opens, rewinds or disposes it.
        /// </summary>
        public Stream Signature { get; set; }

        public string SignersName { get; set; }

        public BootTowSelections()
        {
            // Every string property starts as String.Empty and the image list as an empty list, so
            // callers can add images or read lengths without null checks. The reference-type
            // selections and Signature start null.
            DamageImages = new List<FileImage>();

            VIN = String.Empty;
            PermitNumber = String.Empty;
            PlateNumber = String.Empty;
            TruckArrival = String.Empty;
            WreckerSlip = String.Empty;
            FirstName = String.Empty;
            LastName = String.Empty;
            Group = String.Empty;
            PrimaryId = String.Empty;
            Phone = String.Empty;
            Email = String.Empty;
            Address = String.Empty;
            Address2 = String.Empty;
            City = String.Empty;
            Zip = String.Empty;
            GeneralComments = String.Empty;
            VehicleContents = String.Empty;
            SignersName = String.Empty;
        }
    }
}
