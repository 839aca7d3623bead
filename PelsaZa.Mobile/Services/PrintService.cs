using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Honeywell.Connection;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Lays citations out and prints them as text lines on the Bluetooth printer of the
    /// CurrentPrinter setting, through the printer maker's library (Connection_Bluetooth).
    /// </summary>
    public class PrintService : IPrintService
    {
        /// <summary>
        /// Read at every print, so choosing another printer takes effect on the next print. The
        /// value is passed as the Bluetooth address.
        /// </summary>
        public const string CurrentPrinterSetting = "CurrentPrinter";

        private readonly ApplicationInfo _applicationInfo;
        private readonly ISettingsService _settingsService;
        private readonly IPermissionDataAccess _permissionDataAccess;
        private readonly ILogger _logger;

        public PrintService(
            ApplicationInfo applicationInfo,
            ISettingsService settingsService,
            IPermissionDataAccess permissionDataAccess,
            ILoggingManager loggingManager)
        {
            _applicationInfo = applicationInfo;
            _settingsService = settingsService;
            _permissionDataAccess = permissionDataAccess;
            _logger = loggingManager.GetLogger(nameof(PrintService));
        }

        /// <summary>
        /// Names come from the lookups in ApplicationInfo; the officer is the issuing one (else the
        /// one who saw the violation). Null for no citation or when the fields can't be made.
        /// </summary>
        public async Task<CitationPrintFields> GetPrintFieldsFromCitation(Citations citation, bool reprint)
        {
            // No citation gives null without logging.
            if (citation == null)
            {
                return null;
            }
            // Any exception, including one from the personnel read, is logged and gives null.
            // Callers have to check for null.
            try
            {
                // The issuing officer wins. The officer who saw the violation is used only when
                // the issuing id is null.
                int psnlId = citation.cit_issued_psnl_id ?? citation.cit_violation_psnl_id;
                // The signed-in officer's row is reused to avoid a database read. An unknown id
                // leaves Officer null, and the "Officer:" line is then printed with no name.
                string officer = _applicationInfo.Personnel != null && _applicationInfo.Personnel.psnl_id == psnlId
                    ? _applicationInfo.Personnel.psnl_full_name
                    : (await _permissionDataAccess.GetPersonnel(psnlId))?.psnl_full_name;
                // State prints the code, else the display name. Both are null when no state
                // matches.
                States_Ref state = _applicationInfo.States.FirstOrDefault(x => x.State_id == citation.cit_veh_state_id);
                // Null when the code is not in the lookups. The name then falls back to the id, so
                // id 17 prints as "17".
                Cit_Violation_Codes_Ref violation = _applicationInfo.CitationViolationCodes.FirstOrDefault(x => x.cit_vio_id == citation.cit_vio_id);
                // Vehicle drops missing parts: colour "Red", no make, model "Civic", type "Car"
                // gives "Red Civic Car". A Location typed on the citation wins over the lookup
                // name.
                CitationPrintFields fields = new CitationPrintFields
                {
                    IsReprint = reprint,
                    TicketNumber = citation.cit_ticket_number,
                    ViolationDate = citation.cit_violation_date,
                    Officer = officer,
                    Plate = citation.cit_veh_license_plate,
                    State = string.IsNullOrEmpty(state?.State_code) ? state?.State_display_name : state.State_code,
                    Vehicle = JoinWords(
                        _applicationInfo.VehicleColors.FirstOrDefault(x => x.Color_id == citation.cit_veh_color_id)?.Color_display_name,
                        _applicationInfo.VehicleMakes.FirstOrDefault(x => x.Make_id == citation.cit_veh_make_id)?.Make_display_name,
                        _applicationInfo.VehicleModels.FirstOrDefault(x => x.model_id == citation.cit_veh_model_id)?.model_display_name,
                        _applicationInfo.VehicleTypes.FirstOrDefault(x => x.Type_id == citation.cit_veh_type_id)?.Type_display_name),
                    VIN = citation.cit_veh_vin,
                    PermitNumber = citation.cit_permit_number,
                    Location = citation.Location
                        ?? _applicationInfo.CitationLocations.FirstOrDefault(x => x.cit_loc_id == citation.cit_location)?.cit_loc_display_name,
                    BlockNumber = citation.cit_block_num,
                    MeterNumber = citation.cit_meter_num,
                    Comment = JoinWords(citation.cit_comment_public, citation.cit_comment_standard)
                };
                // One violation per citation. Cost comes from the citation's amount, not the code.
                // An unknown code gives a LateFee of 0, so no late-fee line is printed.
                fields.Violations.Add(new CitationPrintViolation
                {
                    Name = violation?.cit_vio_display_name ?? citation.cit_vio_id.ToString(CultureInfo.InvariantCulture),
                    Cost = citation.cit_amount,
                    LateFee = violation?.LateFee ?? 0,
                    DaysUntilLate = violation?.DaysUntilLate ?? 0
                });
                // Late fees are not included: a cost of 25.00 with a 10.00 late fee gives a Total
                // of 25.00.
                fields.Total = fields.Violations.Sum(x => x.Cost);
                return fields;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, nameof(GetPrintFieldsFromCitation));
                return null;
            }
        }

        /// <summary>
        /// Opens the printer, writes the citation and closes; a printer that can't be reached (or
        /// no printer set) gives the print error.
        /// </summary>
        public Task<IPrintResult> PrintCitation(CitationPrintFields fields)
        {
            // The address and text are produced on the caller's thread, outside the try. A null
            // fields throws to the caller instead of giving a failed result.
            string address = _settingsService.GetSetting<string>(CurrentPrinterSetting);
            byte[] data = Encoding.UTF8.GetBytes(GetPrintText(fields));
            // Task.Run keeps the blocking Bluetooth open and write off the caller's thread.
            return Task.Run<IPrintResult>(() =>
            {
                ConnectionBase connection = null;
                try
                {
                    connection = Connection_Bluetooth.CreateClient(address);
                    // Open returning false is turned into an exception, so it gets the same logged
                    // error result as a connection failure.
                    if (!connection.Open())
                    {
                        throw new InvalidOperationException("The printer " + address + " did not open.");
                    }
                    connection.Write(data);
                    connection.Close();
                    return new PrintResult { Success = true };
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, nameof(PrintCitation));
                    // The user sees only the localized message; the details go to the log.
                    return new PrintResult { Success = false, Error = AppResources.PrintErrorMessage };
                }
                finally
                {
                    // Dispose runs on every path, including when Open failed or Write threw.
                    connection?.Dispose();
                }
            });
        }

        /// <summary>
        /// The citation as the printed text, one field a line.
        /// </summary>
        public static string GetPrintText(CitationPrintFields fields)
        {
            // The invariant culture keeps output the same whatever the device language: 12.5
            // prints "12.50", never "12,50".
            CultureInfo culture = CultureInfo.InvariantCulture;
            List<string> lines = new List<string> { "PARKING CITATION" };
            if (fields.IsReprint)
            {
                lines.Add("*** REPRINT ***");
            }
            lines.Add("Ticket: " + fields.TicketNumber);
            // 12-hour clock with AM/PM: 14:05 prints as "02:05 PM".
            lines.Add("Date: " + fields.ViolationDate.ToString("MM/dd/yyyy hh:mm tt", culture));
            // Officer, Plate and State are always printed, even when empty.
            lines.Add("Officer: " + fields.Officer);
            lines.Add("Plate: " + fields.Plate + "  State: " + fields.State);
            // Optional lines are dropped only when the value is null or empty. A whitespace-only
            // value is still printed.
            AddIfSet(lines, "Vehicle: ", fields.Vehicle);
            AddIfSet(lines, "VIN: ", fields.VIN);
            AddIfSet(lines, "Permit: ", fields.PermitNumber);
            lines.Add("Violations:");
            foreach (CitationPrintViolation violation in fields.Violations)
            {
                lines.Add("  " + violation.Name + "  " + violation.Cost.ToString("0.00", culture));
                if (violation.LateFee > 0)
                {
                    lines.Add("    Late fee " + violation.LateFee.ToString("0.00", culture) + " after "
                        + violation.DaysUntilLate.ToString(culture) + " days");
                }
            }
            lines.Add("Total: " + fields.Total.ToString("0.00", culture));
            AddIfSet(lines, "Location: ", fields.Location);
            AddIfSet(lines, "Block: ", fields.BlockNumber);
            AddIfSet(lines, "Meter: ", fields.MeterNumber);
            AddIfSet(lines, "Comments: ", fields.Comment);
            // The empty last line plus the trailing CRLF make the text end in two CRLFs: ["A", ""]
            // gives "A\r\n\r\n".
            lines.Add(string.Empty);
            return string.Join("\r\n", lines) + "\r\n";
        }

        private static void AddIfSet(List<string> lines, string label, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                lines.Add(label + value);
            }
        }

        /// <summary>
        /// Null, empty and whitespace-only words are dropped. If all are missing the result is "",
        /// which AddIfSet then skips.
        /// </summary>
        private static string JoinWords(params string[] words)
        {
            return string.Join(" ", words.Where(x => !string.IsNullOrWhiteSpace(x)));
        }
    }
}
