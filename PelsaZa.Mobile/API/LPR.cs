/*
 * Fetches the images of one plate read through the PelsaZaAPI client that each LPR instance is
 * given. The call builds the request path from the read id and hands the request to that client's
 * SendOperationAsync.
 */
namespace PelsaZa.API.Client
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    public partial interface ILPR
    {
        /// <summary>
        /// The images the server stores for a plate read. GET api/lpr/reads/{readUid}/images
        /// </summary>
        Task<HttpOperationResponse<IList<LprImage>>> GetImagesForReadWithHttpMessagesAsync(Guid? readUid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    public partial class LPR : IServiceOperations<PelsaZaAPI>, ILPR
    {
        public LPR(PelsaZaAPI client)
        {
            Client = client;
        }

        public PelsaZaAPI Client { get; private set; }

        public Task<HttpOperationResponse<IList<LprImage>>> GetImagesForReadWithHttpMessagesAsync(Guid? readUid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // readUid must hold a value, because .Value on a null Guid? throws
            // InvalidOperationException before any request is made. The Guid text is escaped into
            // the path, and the two nulls mean no query values and no body.
            return Client.SendOperationAsync<IList<LprImage>>(HttpMethod.Get,
                "api/lpr/reads/" + Uri.EscapeDataString(readUid.Value.ToString()) + "/images", null, null,
                customHeaders, cancellationToken);
        }
    }
}
