using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public interface ICitationDataAccess
    {
        /// <summary>
        /// The citation with the ticket number; null when none.
        /// </summary>
        Task<Citations> GetCitation(string ticketNumber);
        Task<List<Cit_Comments_Ref>> GetCommentsAllActive();
        /// <summary>
        /// The violation with Cost, LateFee and DaysUntilLate for the vehicle (plate, state name);
        /// null on failure.
        /// </summary>
        Task<List<Cit_Violation_Codes_Ref>> GetViolationCost(int violationId, string plate, string state, bool isWarning);
    }
}
