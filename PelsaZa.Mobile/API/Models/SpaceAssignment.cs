namespace PelsaZa.API.Client
{
    using Newtonsoft.Json;

    /// <summary>
    /// The impound lot space given to a boot/tow record.
    /// </summary>
    public partial class SpaceAssignment
    {
        public SpaceAssignment()
        {
        }

        [JsonProperty(PropertyName = "btrSpace")]
        public string BtrSpace { get; set; }
    }
}
