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
        /// <summary>
        /// The active comments, public (false) or private (true).
        /// </summary>
        Task<List<Cit_Comments_Ref>> GetComments(bool isPrivate);
        /// <summary>
        /// The citations written for the plate (any case) and state, newest first.
        /// </summary>
        Task<List<Citations>> GetCitationsForVehicle(string plate, int stateId);
        /// <summary>
        /// Stores the citation row and its Attachments (each given the citation's cit_uid).
        /// </summary>
        Task<bool> InsertCitation(Citations citation);
        /// <summary>
        /// The next free ticket number: the highest numeric one stored plus one (1000001 when none).
        /// </summary>
        Task<string> GetNextTicketNumber();
        /// <summary>
        /// The active violation codes.
        /// </summary>
        Task<List<Cit_Violation_Codes_Ref>> GetViolationCodes();
        /// <summary>
        /// The active citation locations.
        /// </summary>
        Task<List<Cit_Location_Ref>> GetCitationLocations();
        /// <summary>
        /// Inserts or updates the read (e.g. its read_ticket_numbers).
        /// </summary>
        Task<bool> SaveRead(LPR_Read read);
        /// <summary>
        /// Stores an image of a read (read_uid: the hit id).
        /// </summary>
        Task<bool> InsertImage(LPR_Image image);
    }
}
