/*
 * Fetches a zone's paid parkers and permitted vehicles from the server and turns any thrown
 * failure into an empty list, so callers never get null or an exception. Both methods follow one
 * path: the client built by the API manager, one call by zone name, then a missing body mapped to
 * an empty list.
 */
namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using PelsaZa.API.Client;
    using PelsaZa.Data.Mobile.Repository.API;
    using PelsaZa.Mobile.Logging;

    public interface IPermissionDataAccessWeb
    {
        /// <summary>
        /// The paid parkers of the zone (by name) from the server; an empty list when the call fails.
        /// </summary>
        Task<List<ParkingStatusInfo>> GetParkingStatusInfoFromZone(string zone);

        /// <summary>
        /// The permitted vehicles of the zone (by name) from the server; an empty list when the call fails.
        /// </summary>
        Task<List<ParkingStatusInfo>> GetPermittedVehiclesByZone(string zone);
    }

    public class PermissionDataAccessWeb : IPermissionDataAccessWeb
    {
        private readonly IAPIManager _apiManager;
        private readonly ILogger _logger;

        public PermissionDataAccessWeb(IAPIManager apiManager, ILoggingManager loggingManager)
        {
            _apiManager = apiManager;
            _logger = loggingManager.GetLogger(nameof(PermissionDataAccessWeb));
        }

        public async Task<List<ParkingStatusInfo>> GetParkingStatusInfoFromZone(string zone)
        {
            try
            {
                // The client is read through the manager on each call, so it is built from the
                // ApiAddress setting on first use; a bad address throws here, inside the try, and
                // ends as an empty list.
                var response = await _apiManager.API.Parking.GetPaidParkersWithHttpMessagesAsync(zone);
                // A response with no body gives an empty list rather than null, so callers can
                // loop over the result directly.
                return response.Body?.ToList() ?? new List<ParkingStatusInfo>();
            }
            catch (Exception ex)
            {
                // Callers cannot tell a failed call from a zone with no parkers; only this log
                // shows the difference.
                _logger.Error(ex, "GetParkingStatusInfoFromZone");
                return new List<ParkingStatusInfo>();
            }
        }

        public async Task<List<ParkingStatusInfo>> GetPermittedVehiclesByZone(string zone)
        {
            try
            {
                var response = await _apiManager.API.Parking.GetPermittedVehiclesWithHttpMessagesAsync(zone);
                return response.Body?.ToList() ?? new List<ParkingStatusInfo>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "GetPermittedVehiclesByZone");
                return new List<ParkingStatusInfo>();
            }
        }
    }
}
