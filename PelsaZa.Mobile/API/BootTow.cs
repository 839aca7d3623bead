namespace PelsaZa.API.Client
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    public partial interface IBootTow
    {
        /// <summary>
        /// Assigns the next free space of the impound lot to the boot/tow record (a record that
        /// already holds a space of that lot keeps it). POST api/boottow/{bootTowUid}/spaceassignments?lotUid=
        /// </summary>
        Task<HttpOperationResponse<SpaceAssignment>> SetSpaceAssignmentsWithHttpMessagesAsync(Guid? bootTowUid, Guid? lotUid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    public partial class BootTow : IServiceOperations<PelsaZaAPI>, IBootTow
    {
        public BootTow(PelsaZaAPI client)
        {
            Client = client;
        }

        public PelsaZaAPI Client { get; private set; }

        public Task<HttpOperationResponse<SpaceAssignment>> SetSpaceAssignmentsWithHttpMessagesAsync(Guid? bootTowUid, Guid? lotUid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<SpaceAssignment>(HttpMethod.Post,
                "api/boottow/" + Uri.EscapeDataString(bootTowUid.Value.ToString()) + "/spaceassignments",
                new Dictionary<string, string> { { "lotUid", lotUid.Value.ToString() } }, null,
                customHeaders, cancellationToken);
        }
    }
}
