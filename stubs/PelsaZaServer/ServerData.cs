// Stand-in for the PelsaZa back-end server (not the real server): its data, loaded from a JSON seed
// file, and the work its endpoints do on it. Kept in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace PelsaZaServer
{
    public class PaidSessionSeed
    {
        public string Plate { get; set; }
        public string State { get; set; }
        public string Space { get; set; }
        public int StartedMinutesAgo { get; set; }
        public int PaidMinutes { get; set; }
    }

    public class PermitSeed
    {
        public string Plate { get; set; }
        public string State { get; set; }
        public string PermitNumber { get; set; }
        public string Space { get; set; }
    }

    public class ZoneSeed
    {
        public string Name { get; set; }
        public List<PaidSessionSeed> PaidSessions { get; set; } = new List<PaidSessionSeed>();
        public List<PermitSeed> Permits { get; set; } = new List<PermitSeed>();
    }

    public class LotSeed
    {
        public Guid Uid { get; set; }
        public string Name { get; set; }
        public List<string> Spaces { get; set; } = new List<string>();
        public Dictionary<string, string> Assignments { get; set; } = new Dictionary<string, string>();
    }

    public class ImageSeed
    {
        public Guid ImageUid { get; set; }
        public string Purpose { get; set; }
        public byte[] Data { get; set; }
    }

    public class ReadSeed
    {
        public Guid ReadUid { get; set; }
        public List<ImageSeed> Images { get; set; } = new List<ImageSeed>();
    }

    public class SharedPermitHitSeed
    {
        public Guid HitUid { get; set; }
        public string PermitNumber { get; set; }
        public string Plate { get; set; }
        public string State { get; set; }
        public string Zone { get; set; }
        public int MinutesAgo { get; set; }
    }

    public class Seed
    {
        public List<ZoneSeed> Zones { get; set; } = new List<ZoneSeed>();
        public List<LotSeed> Lots { get; set; } = new List<LotSeed>();
        public List<ReadSeed> Reads { get; set; } = new List<ReadSeed>();
        public List<SharedPermitHitSeed> SharedPermitHits { get; set; } = new List<SharedPermitHitSeed>();
    }

    // Answers, serialized camelCase as the client's models read them.
    public record ParkingStatus(string Number, string State, string Space, string PermitNumber, DateTime? EndTime);
    public record SpaceState(bool IsPaid);
    public record SpaceAssignment(string BtrSpace);
    public record Complaint(string From, string To, string Subject, string Body);
    public record Image(Guid LprImageUid, Guid ReadUid, string ImagePurpose, byte[] ImageData);
    public record SharedPermitHit(Guid HitUid, string PermitNumber, string Plate, string State, string Zone, DateTime HitTime);

    public class ServerData
    {
        private readonly object _lock = new object();
        private readonly Seed _seed;
        private readonly DateTime _loadedAt;

        public ServerData(Seed seed, DateTime loadedAt)
        {
            _seed = seed;
            _loadedAt = loadedAt;
        }

        public List<Complaint> Outbox { get; } = new List<Complaint>();

        public static ServerData Load(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip };
            return new ServerData(JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), options), DateTime.UtcNow);
        }

        private ZoneSeed Zone(string name) =>
            _seed.Zones.FirstOrDefault(z => string.Equals(z.Name, name?.Trim(), StringComparison.OrdinalIgnoreCase));

        private DateTime Ago(int minutes) => _loadedAt.AddMinutes(-minutes);

        /// <summary>Sessions of the zone that have started and not yet ended at <paramref name="now"/>.</summary>
        public List<ParkingStatus> PaidParkers(string zone, DateTime now)
        {
            var z = Zone(zone);
            if (z == null)
            {
                return new List<ParkingStatus>();
            }
            return z.PaidSessions
                .Where(s => Ago(s.StartedMinutesAgo) <= now && now < Ago(s.StartedMinutesAgo - s.PaidMinutes))
                .Select(s => new ParkingStatus(s.Plate, s.State, s.Space, null, Ago(s.StartedMinutesAgo - s.PaidMinutes)))
                .ToList();
        }

        public List<ParkingStatus> PermittedVehicles(string zone)
        {
            var z = Zone(zone);
            if (z == null)
            {
                return new List<ParkingStatus>();
            }
            return z.Permits.Select(p => new ParkingStatus(p.Plate, p.State, p.Space, p.PermitNumber, null)).ToList();
        }

        public SpaceState SpaceStatus(string zone, string space, DateTime now)
        {
            return new SpaceState(PaidParkers(zone, now)
                .Any(p => string.Equals(p.Space, space?.Trim(), StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// The record's space in that lot if it has one, else the lot's first space nobody holds (the
        /// record gives up a space held in another lot). Null lot: unknown; null space: lot full.
        /// </summary>
        public (LotSeed lot, SpaceAssignment assignment) AssignSpace(Guid bootTowUid, Guid lotUid)
        {
            lock (_lock)
            {
                var lot = _seed.Lots.FirstOrDefault(l => l.Uid == lotUid);
                if (lot == null)
                {
                    return (null, null);
                }
                string key = bootTowUid.ToString();
                var held = lot.Assignments.FirstOrDefault(a => Guid.TryParse(a.Key, out var g) && g == bootTowUid);
                if (held.Value != null)
                {
                    return (lot, new SpaceAssignment(held.Value));
                }
                string free = lot.Spaces.FirstOrDefault(s => !lot.Assignments.ContainsValue(s));
                if (free == null)
                {
                    return (lot, null);
                }
                foreach (var other in _seed.Lots)
                {
                    foreach (var a in other.Assignments.Where(a => Guid.TryParse(a.Key, out var g) && g == bootTowUid).ToList())
                    {
                        other.Assignments.Remove(a.Key);
                    }
                }
                lot.Assignments[key] = free;
                return (lot, new SpaceAssignment(free));
            }
        }

        public void SendComplaint(Complaint complaint)
        {
            lock (_lock)
            {
                Outbox.Add(complaint);
                Console.WriteLine($"OUTBOX #{Outbox.Count}: from '{complaint.From}' to '{complaint.To}' subject '{complaint.Subject}'");
                Console.WriteLine(complaint.Body ?? "");
            }
        }

        public List<Image> ImagesForRead(Guid readUid) =>
            _seed.Reads.Where(r => r.ReadUid == readUid)
                .SelectMany(r => r.Images.Select(i => new Image(i.ImageUid, r.ReadUid, i.Purpose, i.Data)))
                .ToList();

        public List<SharedPermitHit> SharedPermitHits() =>
            _seed.SharedPermitHits
                .Select(h => new SharedPermitHit(h.HitUid, h.PermitNumber, h.Plate, h.State, h.Zone, Ago(h.MinutesAgo)))
                .OrderByDescending(h => h.HitTime)
                .ToList();
    }
}
