using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Stores citations (one row per violation, each with its own ticket number) and the records
    /// that follow a citation: the read, the tire chalk, the vehicle's citations.
    /// </summary>
    public class IssueCitationService : IIssueCitationService
    {
        private static readonly PropertyInfo[] CitationProperties = typeof(Citations).GetProperties()
            .Where(p => p.CanRead && p.CanWrite).ToArray();

        private readonly ApplicationInfo _applicationInfo;
        private readonly ICitationDataAccess _citationDataAccess;
        private readonly IVehicleDataAccess _vehicleDataAccess;
        private readonly ILogger _logger;

        public IssueCitationService(
            ApplicationInfo applicationInfo,
            ICitationDataAccess citationDataAccess,
            IVehicleDataAccess vehicleDataAccess,
            ILoggingManager loggingManager)
        {
            _applicationInfo = applicationInfo;
            _citationDataAccess = citationDataAccess;
            _vehicleDataAccess = vehicleDataAccess;
            _logger = loggingManager.GetLogger(nameof(IssueCitationService));
        }

        /// <summary>
        /// Each violation gets a copy of the citation with the violation's id and cost and a new
        /// ticket number; the first copy keeps the citation's id and attachments, the others get
        /// new ids. A copy that fails to store is logged and left out of the result.
        /// </summary>
        public async Task<List<string>> SaveCitation(Citations citation)
        {
            List<string> ticketNumbers = new List<string>();
            List<Cit_Violation_Codes_Ref> violations = citation?.Violations ?? new List<Cit_Violation_Codes_Ref>();
            try
            {
                foreach (Cit_Violation_Codes_Ref violation in violations)
                {
                    bool first = ticketNumbers.Count == 0;
                    Citations row = Copy(citation);
                    row.cit_uid = first ? citation.cit_uid : Guid.NewGuid();
                    row.cit_vio_id = violation.cit_vio_id;
                    row.cit_amount = violation.Cost;
                    row.Violations = new List<Cit_Violation_Codes_Ref> { violation };
                    row.Attachments = first ? citation.Attachments : new List<Cit_Attachments>();
                    row.cit_ticket_number = await _citationDataAccess.GetNextTicketNumber();
                    if (row.cit_ticket_number != null && await _citationDataAccess.InsertCitation(row))
                    {
                        ticketNumbers.Add(row.cit_ticket_number);
                    }
                    else
                    {
                        _logger.Error($"Citation for violation {violation.cit_vio_id} was not stored.", nameof(SaveCitation));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, nameof(SaveCitation));
            }
            return ticketNumbers;
        }

        /// <summary>
        /// The new numbers are added to the read's read_ticket_numbers (comma separated).
        /// </summary>
        public async Task UpdateRead(LPR_Read read, List<string> ticketNumbers)
        {
            if (read == null || ticketNumbers == null || ticketNumbers.Count == 0)
            {
                return;
            }
            IEnumerable<string> numbers = (read.read_ticket_numbers ?? string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Concat(ticketNumbers)
                .Distinct();
            read.read_ticket_numbers = string.Join(",", numbers);
            if (!await _citationDataAccess.SaveRead(read))
            {
                _logger.Error($"Read {read.read_uid} was not updated.", nameof(UpdateRead));
            }
        }

        public async Task RemoveTireChalk()
        {
            Tire_Chalk chalk = _applicationInfo.CurrentChalk;
            if (chalk == null)
            {
                return;
            }
            chalk.tc_is_active = false;
            if (await _vehicleDataAccess.SaveTireChalk(chalk))
            {
                _applicationInfo.CurrentChalk = null;
            }
            else
            {
                _logger.Error($"Tire chalk {chalk.tc_uid} was not ended.", nameof(RemoveTireChalk));
            }
        }

        /// <summary>
        /// The vehicle's citations are read again from the device, so they hold the new ones.
        /// </summary>
        public async Task UpdateVehicleCitations(VehicleInfo vehicle, Citations citation)
        {
            if (vehicle == null)
            {
                return;
            }
            vehicle.Citations = await _citationDataAccess.GetCitationsForVehicle(vehicle.Plate, vehicle.State_Id);
        }

        private static Citations Copy(Citations citation)
        {
            Citations copy = new Citations();
            foreach (PropertyInfo property in CitationProperties)
            {
                property.SetValue(copy, property.GetValue(citation));
            }
            return copy;
        }
    }
}
