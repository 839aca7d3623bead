namespace PelsaZa.API.Client
{
    using System;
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
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            Client = client;
        }

        public PelsaZaAPI Client { get; private set; }

        public Task<HttpOperationResponse<bool?>> SendComplaintWithHttpMessagesAsync(ComplaintEmail email, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (email == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "email");
            }
            var tracingParameters = new Dictionary<string, object> { { "email", email } };
            return Client.SendOperationAsync<bool?>("SendComplaint", HttpMethod.Post, "api/email/complaint", null, email,
                tracingParameters, customHeaders, cancellationToken);
        }
    }
}
