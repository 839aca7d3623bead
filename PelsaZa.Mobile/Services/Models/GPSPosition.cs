namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// Plain holder for a position; no range is checked.
    /// </summary>
    public class GPSPosition
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
