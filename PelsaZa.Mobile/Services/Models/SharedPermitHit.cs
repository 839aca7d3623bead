using System;

namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// A permit seen in use on two vehicles at once (from the server).
    /// </summary>
    public class SharedPermitHit
    {
        public Guid HitUid { get; set; }
        public string Plate { get; set; }
        public string State { get; set; }
        public string PermitNumber { get; set; }
        public string Zone { get; set; }
        public DateTime HitTime { get; set; }
    }
}
