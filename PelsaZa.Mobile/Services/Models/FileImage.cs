using Xamarin.Forms;

namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// An image file on the device.
    /// </summary>
    public class FileImage
    {
        public string Path { get; set; }

        /// <summary>
        /// The image to show; null when there is none.
        /// </summary>
        public virtual ImageSource ImageSource =>
            string.IsNullOrEmpty(Path) ? null : ImageSource.FromFile(Path);
    }
}
