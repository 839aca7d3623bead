using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Mobile.Services
{
    public interface IIssueCitationService
    {
        /// <summary>
        /// Stores one citation per selected violation (citation.Violations), each with its own new
        /// ticket number; returns the ticket numbers, empty when nothing was stored.
        /// </summary>
        Task<List<string>> SaveCitation(Citations citation);

        /// <summary>
        /// Links the read (null for none) to the new ticket numbers.
        /// </summary>
        Task UpdateRead(LPR_Read read, List<string> ticketNumbers);

        /// <summary>
        /// Ends the current tire chalk (ApplicationInfo.CurrentChalk), if any.
        /// </summary>
        Task RemoveTireChalk();

        /// <summary>
        /// Records the citation on the vehicle.
        /// </summary>
        Task UpdateVehicleCitations(VehicleInfo vehicle, Citations citation);
    }
}
