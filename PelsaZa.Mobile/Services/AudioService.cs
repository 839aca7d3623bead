using PelsaZa.Devices;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Plays the app's sounds on the device speaker.
    /// </summary>
    public class AudioService : IAudioService
    {
        public const string HitSound = "hit";

        public AudioService()
        {
        }

        public void PlayHit()
        {
            Speaker.Play(HitSound);
        }
    }
}
