/*
 * Wraps the server's parking queries for the app. Each public method passes to the owning
 * PelsaZaAPI's SendOperationAsync a GET with a fixed path and a query dictionary. The two zone
 * lists share GetZoneList and differ only in path. SendOperationAsync drops null query values, so
 * a null zone or space is left out of the URL rather than sent empty. Values are escaped, so zone
 * "North Lot" goes out as zone=North%20Lot.
 */
namespace PelsaZa.API.Client
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    public partial interface IParking
    {
        /// <summary>
        /// The vehicles with a paid session running now in the zone (by zone name). GET api/parking/paid?zone=
        /// </summary>
        Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetPaidParkersWithHttpMessagesAsync(string zone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The vehicles holding a permit for the zone (by zone name). GET api/parking/permitted?zone=
        /// </summary>
        Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetPermittedVehiclesWithHttpMessagesAsync(string zone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Whether the space of the zone (by zone name) has a paid session now. GET api/parking/space?zone=&amp;space=
        /// </summary>
        Task<HttpOperationResponse<SpaceStatus>> GetSpaceStatusWithHttpMessagesAsync(string zone, string space, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    public partial class Parking : IServiceOperations<PelsaZaAPI>, IParking
    {
        /// <summary>
        /// The client passed here is the PelsaZaAPI that builds this group in its Initialize; base
        /// URI, handlers and JSON settings all come from it.
        /// </summary>
        public Parking(PelsaZaAPI client)
        {
            Client = client;
        }

        public PelsaZaAPI Client { get; private set; }

        public Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetPaidParkersWithHttpMessagesAsync(string zone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same request shape as the permitted list: GET with only the zone parameter, answer
            // read as a list of ParkingStatusInfo.
            return GetZoneList("api/parking/paid", zone, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetPermittedVehiclesWithHttpMessagesAsync(string zone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return GetZoneList("api/parking/permitted", zone, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<SpaceStatus>> GetSpaceStatusWithHttpMessagesAsync(string zone, string space, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both parameters go in one query, so the URL looks like
            // api/parking/space?zone=A&space=12. A null value for either one drops only that pair.
            return Client.SendOperationAsync<SpaceStatus>(HttpMethod.Get, "api/parking/space",
                new Dictionary<string, string> { { "zone", zone }, { "space", space } }, null,
                customHeaders, cancellationToken);
        }

        /// <summary>
        /// Shared by the paid and permitted lists. Any non-200 status surfaces as
        /// HttpOperationException from SendOperationAsync, not as an empty list.
        /// </summary>
        private Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetZoneList(string path, string zone, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            return Client.SendOperationAsync<IList<ParkingStatusInfo>>(HttpMethod.Get, path,
                new Dictionary<string, string> { { "zone", zone } }, null,
                customHeaders, cancellationToken);
        }
    }
}
