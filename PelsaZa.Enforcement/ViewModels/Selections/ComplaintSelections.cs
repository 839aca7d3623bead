using System;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Holds the entries of one complaint: the incident, the contact and the summary.
    /// </summary>
    public class ComplaintSelections
    {
        public DateTime IncidentDate { get; set; }

        public string CitationNumber { get; set; }

        public string OfficerName { get; set; }

        public string Vehicle { get; set; }

        public string ContactName { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public bool ContactSupervisor { get; set; }

        public string IncidentSummary { get; set; }

        /// <summary>
        /// The incident date starts at the current time and every string as empty.
        /// </summary>
        public ComplaintSelections()
        {
            IncidentDate = DateTime.Now;
            CitationNumber = String.Empty;
            OfficerName = String.Empty;
            Vehicle = String.Empty;
            ContactName = String.Empty;
            Phone = String.Empty;
            Email = String.Empty;
            IncidentSummary = String.Empty;
        }
    }
}
