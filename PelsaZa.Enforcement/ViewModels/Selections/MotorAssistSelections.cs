using System;
using System.IO;
using PelsaZa.Data.Model;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Holds the entries of one motor assist: vehicle, customer with signature, service and lot.
    /// </summary>
    public class MotorAssistSelections
    {
        public Veh_Type_Ref VehicleType { get; set; }

        public Veh_Make_Ref VehicleMake { get; set; }

        public Veh_Model_Ref VehicleModel { get; set; }

        public Veh_Color_Ref VehicleColor { get; set; }

        public Veh_Style_Ref VehicleStyle { get; set; }

        public string VIN { get; set; }

        public string PermitNumber { get; set; }

        public Customer_Subclassification CustomerSubclassification { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PrimaryId { get; set; }

        public MAPP_Type Service { get; set; }

        public Lots Location { get; set; }

        public string SignersName { get; set; }

        /// <summary>
        /// The drawn signature as delivered by the signature pad; null until one is captured.
        /// </summary>
        public Stream Signature { get; set; }

        public MotorAssistSelections()
        {
            VIN = String.Empty;
            PermitNumber = String.Empty;
            FirstName = String.Empty;
            LastName = String.Empty;
            PrimaryId = String.Empty;
            SignersName = String.Empty;
        }
    }
}
