namespace PelsaZa.Mobile.Services
{
    public interface IAudioService
    {
        /// <summary>
        /// Plays the hit sound.
        /// </summary>
        void PlayHit();
    }
}
