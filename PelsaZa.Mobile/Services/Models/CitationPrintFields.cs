using System;
using System.Collections.Generic;

namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// A citation laid out for the printer.
    /// </summary>
    public class CitationPrintFields
    {
        /// <summary>
        /// Violations starts empty so a builder can Add to it without a null check.
        /// </summary>
        public CitationPrintFields()
        {
            Violations = new List<CitationPrintViolation>();
        }

        public bool IsReprint { get; set; }
        public string TicketNumber { get; set; }
        public DateTime ViolationDate { get; set; }
        public string Officer { get; set; }
        public string Plate { get; set; }
        public string State { get; set; }
        /// <summary>
        /// The vehicle as one line: colour, make, model, type.
        /// </summary>
        public string Vehicle { get; set; }
        public string VIN { get; set; }
        public string PermitNumber { get; set; }
        public List<CitationPrintViolation> Violations { get; set; }
        /// <summary>
        /// Total is not worked out here. It holds whatever the builder sets.
        /// </summary>
        public decimal Total { get; set; }
        public string Location { get; set; }
        public string BlockNumber { get; set; }
        public string MeterNumber { get; set; }
        public string Comment { get; set; }
    }

    public class CitationPrintViolation
    {
        public string Name { get; set; }
        public decimal Cost { get; set; }
        public decimal LateFee { get; set; }
        /// <summary>
        /// The late-fee line is printed only when LateFee is above zero, so DaysUntilLate is
        /// ignored otherwise.
        /// </summary>
        public int DaysUntilLate { get; set; }
    }
}
