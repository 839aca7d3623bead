// Stand-in for the phone's GPS receiver (not a real device): the position is whatever the host program sets,
// initially the environment variable PELSAZA_GPS ("latitude,longitude", e.g. "39.9612,-82.9988"); unset: no fix.
using System;
using System.Globalization;

namespace PelsaZa.Devices
{
    public static class Gps
    {
        static Gps()
        {
            string[] parts = (Environment.GetEnvironmentVariable("PELSAZA_GPS") ?? "").Split(',');
            if (parts.Length == 2
                && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double latitude)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double longitude))
            {
                Latitude = latitude;
                Longitude = longitude;
            }
        }

        /// <summary>The latitude of the fix; null without a fix.</summary>
        public static double? Latitude { get; set; }

        /// <summary>The longitude of the fix; null without a fix.</summary>
        public static double? Longitude { get; set; }
    }
}
