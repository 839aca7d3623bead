using System.IO;
using PelsaZa.Model.Interfaces;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// An image held as bytes (taken, picked or read from the database). An empty one (no bytes)
    /// stands for "no image".
    /// </summary>
    public class DatabaseImage : FileImage, IUploadable
    {
        public byte[] ImageBytes { get; set; }

        /// <summary>
        /// True when the image came from the server and needs no upload.
        /// </summary>
        public bool IsUploaded { get; set; }

        public override ImageSource ImageSource
        {
            get
            {
                if (ImageBytes == null || ImageBytes.Length == 0)
                {
                    return base.ImageSource;
                }
                byte[] bytes = ImageBytes;
                return ImageSource.FromStream(() => new MemoryStream(bytes));
            }
        }
    }
}
