namespace PelsaZa.API.Client
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// The impound lot space given to a boot/tow record.
    /// </summary>
    public partial class SpaceAssignment
    {
        public SpaceAssignment()
        {
        }

        [JsonProperty(PropertyName = "btrUid")]
        public Guid? BtrUid { get; set; }

        [JsonProperty(PropertyName = "btlUid")]
        public Guid? BtlUid { get; set; }

        [JsonProperty(PropertyName = "btrSpace")]
        public string BtrSpace { get; set; }
    }
}
