using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    public interface IGPSService
    {
        /// <summary>
        /// The device's current position; null when it has none.
        /// </summary>
        GPSPosition CurrentPosition { get; }

        /// <summary>
        /// The current longitude (0 without a position).
        /// </summary>
        double X { get; }

        /// <summary>
        /// The current latitude (0 without a position).
        /// </summary>
        double Y { get; }
    }
}
