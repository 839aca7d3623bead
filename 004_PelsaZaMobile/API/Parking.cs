namespace PelsaZa.API.Client
{
    using System;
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
        public Parking(PelsaZaAPI client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            Client = client;
        }

        public PelsaZaAPI Client { get; private set; }

        public Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetPaidParkersWithHttpMessagesAsync(string zone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return GetZoneList("GetPaidParkers", "api/parking/paid", zone, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetPermittedVehiclesWithHttpMessagesAsync(string zone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return GetZoneList("GetPermittedVehicles", "api/parking/permitted", zone, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<SpaceStatus>> GetSpaceStatusWithHttpMessagesAsync(string zone, string space, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (zone == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "zone");
            }
            if (space == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "space");
            }
            var tracingParameters = new Dictionary<string, object> { { "zone", zone }, { "space", space } };
            return Client.SendOperationAsync<SpaceStatus>("GetSpaceStatus", HttpMethod.Get, "api/parking/space",
                new Dictionary<string, string> { { "zone", zone }, { "space", space } }, null,
                tracingParameters, customHeaders, cancellationToken);
        }

        private Task<HttpOperationResponse<IList<ParkingStatusInfo>>> GetZoneList(string operationName, string path, string zone, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            if (zone == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "zone");
            }
            var tracingParameters = new Dictionary<string, object> { { "zone", zone } };
            return Client.SendOperationAsync<IList<ParkingStatusInfo>>(operationName, HttpMethod.Get, path,
                new Dictionary<string, string> { { "zone", zone } }, null,
                tracingParameters, customHeaders, cancellationToken);
        }
    }
}
