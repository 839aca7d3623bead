/*
 * Reads the GPS receiver on demand and returns its fix as a position, or null unless both
 * coordinates are present.
 */
using PelsaZa.Devices;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// The device's position, as the GPS receiver gives it now.
    /// </summary>
    public class GPSService : IGPSService
    {
        public GPSService()
        {
        }

        public GPSPosition CurrentPosition
        {
            get
            {
                double? latitude = Gps.Latitude;
                double? longitude = Gps.Longitude;
                if (latitude == null || longitude == null)
                {
                    return null;
                }
                return new GPSPosition
                {
                    Latitude = latitude.Value,
                    Longitude = longitude.Value
                };
            }
        }

        /// <summary>
        /// X and Y each take their own reading through CurrentPosition. With no fix they give 0,
        /// the same as a real 0 coordinate.
        /// </summary>
        public double X
        {
            get { return CurrentPosition?.Longitude ?? 0; }
        }

        public double Y
        {
            get { return CurrentPosition?.Latitude ?? 0; }
        }
    }
}
