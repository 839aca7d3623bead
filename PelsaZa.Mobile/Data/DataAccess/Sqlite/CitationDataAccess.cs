/*
 * Serves citation data from the device database: lookups, reference lists, ticket numbering and
 * storing new citations with their attachments and LPR reads. Each method runs inside the
 * inherited Run, so any exception is logged under the method's name and turned into null, false or
 * an empty list. GetCitation assembles one citation from four tables. InsertCitation writes a
 * citation and its attachments in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public class CitationDataAccess : SqliteDataAccess, ICitationDataAccess
    {
        /// <summary>
        /// Floor for generated ticket numbers: GetNextTicketNumber never returns a lower value,
        /// even when stored numbers are smaller or absent.
        /// </summary>
        public const long FirstTicketNumber = 1000001;

        public CitationDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
            : base(database, loggingManager)
        {
        }

        /// <summary>
        /// The citation with its Attachments, its violation (Violations, Cost = cit_amount) and the
        /// display name of its Location.
        /// </summary>
        public Task<Citations> GetCitation(string ticketNumber)
        {
            // Returns null both when no citation has the number and when a query throws.
            return Run(async db =>
            {
                Citations citation = await db.Table<Citations>().Where(x => x.cit_ticket_number == ticketNumber).FirstOrDefaultAsync();
                if (citation == null)
                {
                    return null;
                }
                Guid citUid = citation.cit_uid;
                citation.Attachments = await db.Table<Cit_Attachments>().Where(x => x.cit_uid == citUid).ToListAsync();
                int vioId = citation.cit_vio_id;
                citation.Violations = await db.Table<Cit_Violation_Codes_Ref>().Where(x => x.cit_vio_id == vioId).ToListAsync();
                // The violation cost shown is the amount stored on the citation, not the code's
                // current price. A citation at 25 shows 25 even if the code now costs 40.
                citation.Violations.ForEach(v => v.Cost = citation.cit_amount);
                int locationId = citation.cit_location;
                // Location stays null when the citation's location id matches no row.
                citation.Location = (await db.Table<Cit_Location_Ref>().Where(x => x.cit_loc_id == locationId).FirstOrDefaultAsync())?.cit_loc_display_name;
                return citation;
            }, null, nameof(GetCitation));
        }

        public Task<List<Cit_Comments_Ref>> GetCommentsAllActive()
        {
            return Run(db => db.Table<Cit_Comments_Ref>().Where(x => x.ccom_is_active).OrderBy(x => x.ccom_comment_display).ToListAsync(),
                new List<Cit_Comments_Ref>(), nameof(GetCommentsAllActive));
        }

        /// <summary>
        /// The violation as stored; a warning costs nothing and has no late fee. Null when the
        /// violation is not found.
        /// </summary>
        public Task<List<Cit_Violation_Codes_Ref>> GetViolationCost(int violationId, string plate, string state, bool isWarning)
        {
            // The plate and state only feed the log message; the cost returned is the violation
            // row's own.
            return Run(async db =>
            {
                Cit_Violation_Codes_Ref violation = await db.FindAsync<Cit_Violation_Codes_Ref>(violationId);
                if (violation == null)
                {
                    Logger.Error($"Violation {violationId} not found ({plate} {state})", nameof(GetViolationCost));
                    return null;
                }
                if (isWarning)
                {
                    violation.Cost = 0;
                    violation.LateFee = 0;
                }
                return new List<Cit_Violation_Codes_Ref> { violation };
            }, null, nameof(GetViolationCost));
        }

        public Task<List<Cit_Comments_Ref>> GetComments(bool isPrivate)
        {
            return Run(db => db.Table<Cit_Comments_Ref>().Where(x => x.ccom_is_active && x.ccom_is_private == isPrivate)
                    .OrderBy(x => x.ccom_comment_display).ToListAsync(),
                new List<Cit_Comments_Ref>(), nameof(GetComments));
        }

        public Task<List<Citations>> GetCitationsForVehicle(string plate, int stateId)
        {
            // Comparing upper() on both sides makes plate matching case-blind, so "abc123" finds
            // rows stored as "ABC123".
            return Run(db => db.QueryAsync<Citations>(
                "select * from Citations where upper(cit_veh_license_plate) = upper(?) and cit_veh_state_id = ? order by cit_violation_date desc",
                plate, stateId), new List<Citations>(), nameof(GetCitationsForVehicle));
        }

        public Task<bool> InsertCitation(Citations citation)
        {
            return Run(async db =>
            {
                // The citation and every attachment are written in one transaction. If any insert
                // throws, nothing is kept and Run returns false.
                await db.RunInTransactionAsync(tx =>
                {
                    tx.Insert(citation);
                    // A null Attachments list counts as no attachments.
                    foreach (Cit_Attachments attachment in citation.Attachments ?? new List<Cit_Attachments>())
                    {
                        // Each attachment is tied to its citation before it is inserted,
                        // overwriting any cit_uid it carried.
                        attachment.cit_uid = citation.cit_uid;
                        tx.Insert(attachment);
                    }
                });
                return true;
            }, false, nameof(InsertCitation));
        }

        public Task<string> GetNextTicketNumber()
        {
            return Run(async db =>
            {
                // Ticket numbers are compared as integers, so "1000010" beats "999". With no rows
                // the max is null and ifnull yields 0.
                long highest = await db.ExecuteScalarAsync<long>("select ifnull(max(cast(cit_ticket_number as integer)), 0) from Citations");
                // Stored highest 1000012 gives "1000013". With no rows, or a highest of 500, the
                // result is "1000001".
                return Math.Max(highest + 1, FirstTicketNumber).ToString();
            }, null, nameof(GetNextTicketNumber));
        }

        public Task<List<Cit_Violation_Codes_Ref>> GetViolationCodes()
        {
            return Run(db => db.Table<Cit_Violation_Codes_Ref>().Where(x => x.cit_vio_is_active).OrderBy(x => x.cit_vio_display_name).ToListAsync(),
                new List<Cit_Violation_Codes_Ref>(), nameof(GetViolationCodes));
        }

        public Task<List<Cit_Location_Ref>> GetCitationLocations()
        {
            return Run(db => db.Table<Cit_Location_Ref>().Where(x => x.cit_loc_is_active).OrderBy(x => x.cit_loc_display_name).ToListAsync(),
                new List<Cit_Location_Ref>(), nameof(GetCitationLocations));
        }

        public Task<bool> SaveRead(LPR_Read read)
        {
            // Replaces a stored read with the same key, so saving the same read twice updates it
            // instead of failing.
            return Run(async db => await db.InsertOrReplaceAsync(read) == 1, false, nameof(SaveRead));
        }

        public Task<bool> InsertImage(LPR_Image image)
        {
            return Run(async db => await db.InsertAsync(image) == 1, false, nameof(InsertImage));
        }
    }
}
