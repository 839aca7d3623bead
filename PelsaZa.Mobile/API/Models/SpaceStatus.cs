namespace PelsaZa.API.Client
{
    using Newtonsoft.Json;

    /// <summary>
    /// Whether a space of a zone has a paid session now.
    /// </summary>
    public partial class SpaceStatus
    {
        public SpaceStatus()
        {
        }

        [JsonProperty(PropertyName = "isPaid")]
        public bool IsPaid { get; set; }
    }
}
