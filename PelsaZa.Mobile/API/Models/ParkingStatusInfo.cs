namespace PelsaZa.API.Client
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// A vehicle allowed to park in a zone: a paid session (until EndTime) or a permit (PermitNumber). Number is the plate.
    /// </summary>
    public partial class ParkingStatusInfo
    {
        public ParkingStatusInfo()
        {
        }

        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "space")]
        public string Space { get; set; }

        [JsonProperty(PropertyName = "permitNumber")]
        public string PermitNumber { get; set; }

        [JsonProperty(PropertyName = "endTime")]
        public DateTime? EndTime { get; set; }
    }
}
