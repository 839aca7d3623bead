namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Sent as "SharedPermitHit" when the shared permit hits change.
    /// </summary>
    public interface ISharedPermitHitMessage
    {
        /// <summary>
        /// The number of hits now (not the change).
        /// </summary>
        int HitCount { get; set; }

        /// <summary>
        /// True when new hits came, so the hit sound plays.
        /// </summary>
        bool PlayHitAudio { get; set; }
    }

    public class SharedPermitHitMessage : ISharedPermitHitMessage
    {
        public int HitCount { get; set; }
        public bool PlayHitAudio { get; set; }
    }
}
