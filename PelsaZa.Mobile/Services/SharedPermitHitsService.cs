/*
 * Polling starts in the constructor only when the poll setting is above zero, with one immediate
 * Poll and then a repeating timer. Each Poll runs Refresh, which maps the server's hits into the
 * local model, swaps the whole list under the lock and decides whether anything changed by
 * comparing HitUid sets and counts. Readers call GetSharedPermitHits, which always hands out a
 * copy. A failed request is logged and the next tick tries again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services.Models;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Keeps the shared permit hits the server reports, asking it when created and then every
    /// SharedPermitHitsPollSeconds (0: never), on the main thread. When the hits change it sends
    /// "SharedPermitHit" with their number; PlayHitAudio is set when new ones came, so the title bar
    /// plays the hit sound through IAudioService.
    /// </summary>
    public class SharedPermitHitsService : ISharedPermitHitsService
    {
        public const string PollSecondsSetting = "SharedPermitHitsPollSeconds";

        private readonly IAPIManager _apiManager;
        private readonly ILogger _logger;
        private readonly object _lock = new object();
        /// <summary>
        /// Replaced as a whole by Refresh and never changed in place, so holding _lock while
        /// swapping or copying is enough.
        /// </summary>
        private List<SharedPermitHit> _hits = new List<SharedPermitHit>();

        public SharedPermitHitsService(IAPIManager apiManager, ISettingsService settingsService, ILoggingManager loggingManager)
        {
            _apiManager = apiManager;
            _logger = loggingManager.GetLogger(nameof(SharedPermitHitsService));
            int seconds = settingsService.GetSetting<int>(PollSecondsSetting);
            if (seconds > 0)
            {
                // Without this first call the hits would stay empty until one full interval had
                // passed. Poll is async void, so the constructor does not wait for it.
                Poll();
                Device.StartTimer(TimeSpan.FromSeconds(seconds), () =>
                {
                    Poll();
                    // Returning true keeps the timer repeating, and it does so even when the poll
                    // failed.
                    return true;
                });
            }
        }

        public IEnumerable<SharedPermitHit> GetSharedPermitHits()
        {
            lock (_lock)
            {
                // A copy, so callers can enumerate it while a later refresh swaps _hits.
                return _hits.ToList();
            }
        }

        /// <summary>
        /// Async void, so the catch is the only place a failed Refresh is seen; without it the
        /// exception would escape the timer callback unobserved.
        /// </summary>
        private async void Poll()
        {
            try
            {
                await Refresh();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, nameof(Poll));
            }
        }

        private async Task Refresh()
        {
            var response = await _apiManager.API.SharedPermits.GetSharedPermitHitsWithHttpMessagesAsync();
            // A null body counts as no hits. A missing HitUid becomes Guid.Empty and a missing
            // HitTime becomes DateTime.MinValue, so hits without a uid all share one id in the
            // comparison below.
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
                // Example: with old {A,B} and new {B}, no id is new but the counts differ (2 vs
                // 1), so a message is sent without sound. With new {B,C}, C is new, so the message
                // plays the sound. With the same ids again, nothing is sent.
                changed = newHits || hits.Count != _hits.Count;
                _hits = hits;
            }
            // _hits is already swapped, so a subscriber that calls GetSharedPermitHits sees the
            // new list.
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
