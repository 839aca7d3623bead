// Stand-in for the PelsaZa back-end server (not the real server): ASP.NET Core on 127.0.0.1, the
// port from --port (or the "Port" setting), data from the --seed file (or the "Seed" setting).
using System;
using System.IO;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace PelsaZaServer
{
    public static class ServerApp
    {
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            int port = builder.Configuration.GetValue<int>("Port");
            builder.WebHost.ConfigureKestrel(o => o.Listen(IPAddress.Loopback, port));
            string seed = builder.Configuration["Seed"] ?? "seed.json";
            if (!File.Exists(seed))
            {
                seed = Path.Combine(AppContext.BaseDirectory, seed);
            }
            builder.Services.AddSingleton(ServerData.Load(seed));

            var app = builder.Build();
            app.MapPost("/api/boottow/{bootTowUid:guid}/spaceassignments", (Guid bootTowUid, Guid lotUid, ServerData data) =>
            {
                var (lot, assignment) = data.AssignSpace(bootTowUid, lotUid);
                if (lot == null)
                {
                    return Results.NotFound(new { message = $"No lot {lotUid}" });
                }
                return assignment == null ? Results.Conflict(new { message = $"{lot.Name} is full" }) : Results.Ok(assignment);
            });
            app.MapGet("/api/parking/paid", (string zone, ServerData data) => data.PaidParkers(zone, DateTime.UtcNow));
            app.MapGet("/api/parking/permitted", (string zone, ServerData data) => data.PermittedVehicles(zone));
            app.MapGet("/api/parking/space", (string zone, string space, ServerData data) => data.SpaceStatus(zone, space, DateTime.UtcNow));
            app.MapPost("/api/email/complaint", (Complaint complaint, ServerData data) =>
            {
                data.SendComplaint(complaint);
                return true;
            });
            app.MapGet("/api/lpr/reads/{readUid:guid}/images", (Guid readUid, ServerData data) => data.ImagesForRead(readUid));
            app.MapGet("/api/sharedpermits/hits", (ServerData data) => data.SharedPermitHits());
            return app;
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerApp.Build(args).Run();
        }
    }
}
