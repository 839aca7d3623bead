namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// Plain holder; nothing here ties Image to Success.
    /// </summary>
    public class ImageResult : IImageResult
    {
        public bool Success { get; set; }
        public FileImage Image { get; set; }
    }
}
