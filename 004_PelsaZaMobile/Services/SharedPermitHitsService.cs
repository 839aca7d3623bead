using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services.Models;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Keeps the shared permit hits the server reports, asking it every SharedPermitHitsPollSeconds
    /// (0: never). When the hits change it sends "SharedPermitHit" with their number; PlayHitAudio
    /// is set when new ones came, so the title bar plays the hit sound through IAudioService.
    /// </summary>
    public class SharedPermitHitsService : ISharedPermitHitsService
    {
        public const string PollSecondsSetting = "SharedPermitHitsPollSeconds";

        private readonly IAPIManager _apiManager;
        private readonly ILogger _logger;
        private readonly object _lock = new object();
        private readonly Timer _timer;
        private List<SharedPermitHit> _hits = new List<SharedPermitHit>();
        private int _polling;

        public SharedPermitHitsService(IAPIManager apiManager, ISettingsService settingsService, ILoggingManager loggingManager)
        {
            _apiManager = apiManager;
            _logger = loggingManager.GetLogger(nameof(SharedPermitHitsService));
            int seconds = settingsService.GetSetting<int>(PollSecondsSetting);
            if (seconds > 0)
            {
                _timer = new Timer(_ => Poll(), null, TimeSpan.Zero, TimeSpan.FromSeconds(seconds));
            }
        }

        public IEnumerable<SharedPermitHit> GetSharedPermitHits()
        {
            lock (_lock)
            {
                return _hits.ToList();
            }
        }

        private async void Poll()
        {
            // A slow server never gets a second question while the first is open.
            if (Interlocked.Exchange(ref _polling, 1) == 1)
            {
                return;
            }
            try
            {
                await Refresh();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, nameof(Poll));
            }
            finally
            {
                Interlocked.Exchange(ref _polling, 0);
            }
        }

        private async Task Refresh()
        {
            var response = await _apiManager.API.SharedPermits.GetSharedPermitHitsWithHttpMessagesAsync();
            List<SharedPermitHit> hits = (response.Body ?? new List<PelsaZa.API.Client.SharedPermitHit>())
                .Select(x => new SharedPermitHit
                {
                    HitUid = x.HitUid ?? Guid.Empty,
                    Plate = x.Plate,
                    State = x.State,
                    PermitNumber = x.PermitNumber,
                    Zone = x.Zone,
                    HitTime = x.HitTime ?? DateTime.MinValue
                })
                .ToList();
            bool changed;
            bool newHits;
            lock (_lock)
            {
                HashSet<Guid> known = new HashSet<Guid>(_hits.Select(x => x.HitUid));
                newHits = hits.Any(x => !known.Contains(x.HitUid));
                changed = newHits || hits.Count != _hits.Count;
                _hits = hits;
            }
            if (changed)
            {
                ISharedPermitHitMessage message = new SharedPermitHitMessage
                {
                    HitCount = hits.Count,
                    PlayHitAudio = newHits
                };
                MessagingCenter.Send<ISharedPermitHitMessage>(message, "SharedPermitHit");
            }
        }
    }
}
