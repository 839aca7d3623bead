/*
 * Calls the complaint e-mail endpoint through the PelsaZaAPI client that each Email instance is
 * given. Each call passes straight through to that client's SendOperationAsync.
 */
namespace PelsaZa.API.Client
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    public partial interface IEmail
    {
        /// <summary>
        /// Hands a complaint e-mail to the server's outbox; true when it was taken. POST api/email/complaint
        /// </summary>
        Task<HttpOperationResponse<bool?>> SendComplaintWithHttpMessagesAsync(ComplaintEmail email, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    public partial class Email : IServiceOperations<PelsaZaAPI>, IEmail
    {
        public Email(PelsaZaAPI client)
        {
            Client = client;
        }

        public PelsaZaAPI Client { get; private set; }

        public Task<HttpOperationResponse<bool?>> SendComplaintWithHttpMessagesAsync(ComplaintEmail email, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The path is fixed, the null argument means no query values, and the ComplaintEmail
            // becomes the request body. The extra headers and the token pass through unchanged.
            return Client.SendOperationAsync<bool?>(HttpMethod.Post, "api/email/complaint", null, email,
                customHeaders, cancellationToken);
        }
    }
}
