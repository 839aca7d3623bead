namespace PelsaZa.API.Client
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// A shared permit hit: a permit seen in use on two vehicles at once.
    /// </summary>
    public partial class SharedPermitHit
    {
        public SharedPermitHit()
        {
        }

        [JsonProperty(PropertyName = "hitUid")]
        public Guid? HitUid { get; set; }

        [JsonProperty(PropertyName = "permitNumber")]
        public string PermitNumber { get; set; }

        [JsonProperty(PropertyName = "plate")]
        public string Plate { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "zone")]
        public string Zone { get; set; }

        [JsonProperty(PropertyName = "hitTime")]
        public DateTime? HitTime { get; set; }
    }
}
