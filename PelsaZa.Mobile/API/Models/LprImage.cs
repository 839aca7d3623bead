namespace PelsaZa.API.Client
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// An image the server stores for a plate read; ImagePurpose is Context, Plate or Supporting.
    /// </summary>
    public partial class LprImage
    {
        public LprImage()
        {
        }

        [JsonProperty(PropertyName = "lprImageUid")]
        public Guid? LprImageUid { get; set; }

        [JsonProperty(PropertyName = "readUid")]
        public Guid? ReadUid { get; set; }

        [JsonProperty(PropertyName = "imagePurpose")]
        public string ImagePurpose { get; set; }

        [JsonProperty(PropertyName = "imageData")]
        public byte[] ImageData { get; set; }
    }
}
