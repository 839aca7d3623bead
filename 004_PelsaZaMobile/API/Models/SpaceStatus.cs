namespace PelsaZa.API.Client
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Whether a space of a zone has a paid session now; Number/EndTime are the session's when paid.
    /// </summary>
    public partial class SpaceStatus
    {
        public SpaceStatus()
        {
        }

        [JsonProperty(PropertyName = "zone")]
        public string Zone { get; set; }

        [JsonProperty(PropertyName = "space")]
        public string Space { get; set; }

        [JsonProperty(PropertyName = "isPaid")]
        public bool IsPaid { get; set; }

        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        [JsonProperty(PropertyName = "endTime")]
        public DateTime? EndTime { get; set; }
    }
}
