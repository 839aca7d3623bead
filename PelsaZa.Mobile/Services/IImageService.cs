using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    public interface IImageService
    {
        /// <summary>
        /// The most supporting images a citation may carry (setting).
        /// </summary>
        int SupportingImageLimit { get; }

        /// <summary>
        /// Takes a picture with the camera for the hit; the result's Image has the file path.
        /// </summary>
        Task<IImageResult> TakePicture(Guid hitUid, ImageType imageType);

        /// <summary>
        /// Lets the officer pick an image from the photo library; returns its path (null when none).
        /// </summary>
        Task<string> SelectExistingImage();

        byte[] GetImageBytes(string path);

        /// <summary>
        /// The bytes of the stream; null for a null stream.
        /// </summary>
        byte[] GetByteArrayFromStream(Stream stream);

        Task<bool> SaveContextImage(byte[] image, Guid hitUid, bool isUploaded);
        Task<bool> SavePlateImage(byte[] image, Guid hitUid, bool isUploaded);
        Task<bool> SaveSupportingImages(List<DatabaseImage> images, Guid hitUid);

        /// <summary>
        /// A command that offers "take a photo" and "choose a photo" as an action sheet and runs
        /// the chosen action.
        /// </summary>
        ICommand DisplayPhotoActionSheet(Action takePhoto, Action selectPhoto);
    }
}
