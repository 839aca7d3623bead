/*
 * Runs the API client and its data-access wrappers against a server built in-process from a seed
 * file. ServerFixture picks a free loopback port, builds and starts the server on it, and points
 * an APIManager at that address through Settings. Logs keeps only the location argument of each
 * error, so a test can check which wrapper methods failed and in what order. All tests in ApiTests
 * share one fixture, so the server's data carries over from test to test. The last test builds its
 * own client aimed at a port where nothing listens, to check how each call fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Rest;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services;
using PelsaZaServer;
using Xunit;

namespace PelsaZa.API.Tests
{
    /// <summary>
    /// Answers only the "ApiAddress" key and returns default(T) for any other key; the cast through
    /// object throws InvalidCastException if T is not string.
    /// </summary>
    public class Settings : ISettingsService
    {
        public string Address;
        public T GetSetting<T>(string key) => key == "ApiAddress" ? (T)(object)Address : default(T);
        public void SetSetting<T>(string key, T value) { }
    }

    /// <summary>
    /// One object serves as both the logging manager and every logger it hands out, so all errors
    /// land in the same list; Info and Debug are dropped.
    /// </summary>
    public class Logs : ILoggingManager, ILogger
    {
        /// <summary>
        /// Holds each error's location argument in call order, never its message or exception.
        /// </summary>
        public List<string> Errors = new List<string>();
        public ILogger GetLogger(string name) => this;
        public void Error(Exception ex, string where) => Errors.Add(where);
        public void Error(string text, string where) => Errors.Add(where);
        public void Info(string text, string where) { }
        public void Debug(string text, string where) { }
    }

    /// <summary>The server stand-in, started in-process on a free loopback port with the shipped seed.</summary>
    public class ServerFixture : IAsyncLifetime
    {
        public WebApplication Server;
        public Logs Logs = new Logs();
        public IAPIManager Api;

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused loopback port; the listener is stopped so
        /// the port is free for the server.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public async Task InitializeAsync()
        {
            int port = FreePort();
            // The server must be started before the client below is used, which is why StartAsync
            // is awaited first.
            Server = ServerApp.Build(new[] { "--port", port.ToString(), "--seed", "server-seed.json" });
            await Server.StartAsync();
            Api = new APIManager(new Settings { Address = $"http://127.0.0.1:{port}/" });
        }

        /// <summary>
        /// Stops the server once every test in the class has run.
        /// </summary>
        public async Task DisposeAsync() => await Server.StopAsync();
    }

    public class ApiTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Ids the tests expect to find in server-seed.json: a lot and an LPR read.
        /// </summary>
        static readonly Guid NorthLot = Guid.Parse("34c6f58a-cb21-4f34-91a8-e4779c70b1a2");
        static readonly Guid Read1 = Guid.Parse("d934e04f-c319-4125-94ad-2eff0b0d597b");
        readonly ServerFixture _f;

        public ApiTests(ServerFixture f) => _f = f;

        [Fact]
        public async Task SetSpaceAssignments_GivesTheLotsNextFreeSpace_AndAnUnknownLotThrows()
        {
            // N-01 is held by a record in the seed.
            var response = await _f.Api.API.BootTow.SetSpaceAssignmentsWithHttpMessagesAsync(Guid.NewGuid(), NorthLot);
            // Each new record id takes a space, so this expectation holds only if no earlier call
            // on this fixture's server has taken N-02.
            Assert.Equal("N-02", response.Body.BtrSpace);

            // A lot id the server doesn't know gives a non-success status, which the generated
            // client raises as HttpOperationException carrying the response.
            var ex = await Assert.ThrowsAsync<HttpOperationException>(() =>
                _f.Api.API.BootTow.SetSpaceAssignmentsWithHttpMessagesAsync(Guid.NewGuid(), Guid.NewGuid()));
            Assert.Equal(HttpStatusCode.NotFound, ex.Response.StatusCode);
        }

        [Fact]
        public async Task PaidParkersAndPermittedVehicles_AreThoseOfTheNamedZone()
        {
            var web = new PermissionDataAccessWeb(_f.Api, _f.Logs);

            // Zone A's third session has ended.
            var paid = await web.GetParkingStatusInfoFromZone("Zone A");
            // Plates are sorted before the compare so the server's order doesn't matter; "7XYZ842"
            // sorts before "ABC123".
            Assert.Equal(new[] { "7XYZ842", "ABC123" }, paid.Select(x => x.Number).OrderBy(x => x));
            // Each returned session must still be running when checked.
            Assert.All(paid, x => Assert.True(x.EndTime > DateTime.UtcNow));

            var permitted = await web.GetPermittedVehiclesByZone("Zone B");
            Assert.Equal(new[] { "SHR001", "SHR002" }, permitted.Select(x => x.Number).OrderBy(x => x));
        }

        [Fact]
        public async Task GetSpaceStatus_TellsWhetherTheSpaceHasAPaidSessionNow()
        {
            var paid = await _f.Api.API.Parking.GetSpaceStatusWithHttpMessagesAsync("Zone A", "101");
            Assert.True(paid.Body.IsPaid);

            var ended = await _f.Api.API.Parking.GetSpaceStatusWithHttpMessagesAsync("Zone A", "103");
            Assert.False(ended.Body.IsPaid);
        }

        [Fact]
        public async Task SendComplaintEmail_IsKeptInTheOutbox()
        {
            // The result is a nullable bool: true on success here, null when the call fails in
            // ServerDown_EachCallGivesItsFailureValue_AndLogs.
            var result = await new EmailDataAccess(_f.Api, _f.Logs).SendComplaintEmail("Test", "Complaint", "Complaints", "Blocked drive");

            Assert.True(result);
            // Single requires exactly one mail in the shared server's outbox, so no other test in
            // this class may send one.
            var mail = _f.Server.Services.GetRequiredService<ServerData>().Outbox.Single();
            // Record equality compares each value, so the order of the values here follows
            // Complaint's constructor, not the order of SendComplaintEmail's arguments.
            Assert.Equal(new Complaint("Test", "Complaints", "Complaint", "Blocked drive"), mail);
        }

        [Fact]
        public async Task GetImagesForReadLive_ReturnsTheReadsImages()
        {
            var images = await new LPRDataAccess(_f.Api, _f.Logs).GetImagesForReadLive(Read1);

            // Both the order and the count of images are checked, including the two Supporting
            // images.
            Assert.Equal(new[] { "Context", "Plate", "Supporting", "Supporting" }, images.Select(x => x.image_purpose));
            Assert.All(images, x => Assert.Equal(Read1, x.read_uid));
            // Checks that each image's data is non-empty and starts with the same first byte.
            Assert.All(images, x => Assert.Equal(0x89, x.image_data[0]));
            // An unknown read gives an empty list, not null or an exception.
            Assert.Empty(await new LPRDataAccess(_f.Api, _f.Logs).GetImagesForReadLive(Guid.NewGuid()));
        }

        [Fact]
        public async Task GetSharedPermitHits_ListsTheHitsNewestFirst()
        {
            var hits = await _f.Api.API.SharedPermits.GetSharedPermitHitsWithHttpMessagesAsync();

            // Unlike the sorted comparisons above, this compares the plates in the order returned,
            // so SHR001 must come first.
            Assert.Equal(new[] { "SHR001", "SHR002" }, hits.Body.Select(x => x.Plate));
        }

        [Fact]
        public async Task ServerDown_EachCallGivesItsFailureValue_AndLogs()
        {
            var logs = new Logs();
            // Nothing listens on the freshly freed port, so every request fails to connect.
            var api = new APIManager(new Settings { Address = $"http://127.0.0.1:{ServerFixture.FreePort()}/" });

            Assert.Empty(await new PermissionDataAccessWeb(api, logs).GetParkingStatusInfoFromZone("Zone A"));
            Assert.Empty(await new PermissionDataAccessWeb(api, logs).GetPermittedVehiclesByZone("Zone A"));
            Assert.Null(await new EmailDataAccess(api, logs).SendComplaintEmail("Test", "Complaint", "Complaints", ""));
            Assert.Empty(await new LPRDataAccess(api, logs).GetImagesForReadLive(Read1));
            // Each wrapper logs exactly once under its own method name, in the order it was
            // called.
            Assert.Equal(new[] { "GetParkingStatusInfoFromZone", "GetPermittedVehiclesByZone", "SendComplaintEmail", "GetImagesForReadLive" }, logs.Errors);
            // The raw generated client has no wrapper to catch the failure, so the connection
            // error reaches the caller.
            await Assert.ThrowsAsync<HttpRequestException>(() => api.API.BootTow.SetSpaceAssignmentsWithHttpMessagesAsync(Guid.NewGuid(), NorthLot));
        }
    }
}
