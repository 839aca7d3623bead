/*
 * Fetches the open shared permit hits from the server for the app. The only operation sends a GET
 * to a fixed path with no query and no body through the owning PelsaZaAPI's SendOperationAsync.
 * Any status other than 200 throws instead of returning an empty list.
 */
namespace PelsaZa.API.Client
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    public partial interface ISharedPermits
    {
        /// <summary>
        /// The open shared permit hits (permits seen in use on two vehicles at once). GET api/sharedpermits/hits
        /// </summary>
        Task<HttpOperationResponse<IList<SharedPermitHit>>> GetSharedPermitHitsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    public partial class SharedPermits : IServiceOperations<PelsaZaAPI>, ISharedPermits
    {
        public SharedPermits(PelsaZaAPI client)
        {
            // A null client fails here at construction rather than at the first call.
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            Client = client;
        }

        public PelsaZaAPI Client { get; private set; }

        public Task<HttpOperationResponse<IList<SharedPermitHit>>> GetSharedPermitHitsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Passing null for the query means the URL gets no question mark at all.
            return Client.SendOperationAsync<IList<SharedPermitHit>>(HttpMethod.Get, "api/sharedpermits/hits", null, null,
                customHeaders, cancellationToken);
        }
    }
}
