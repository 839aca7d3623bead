/*
 * Wraps the device camera and photo library, reads image bytes from files and streams, and stores
 * a hit's images on the device as LPR_Image rows through the citation data access, tagging each
 * row with its purpose. The three Save methods share one private SaveImage that skips empty data
 * and inserts one row per call. The action sheet command offers only the two actions the caller
 * passes in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Devices;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services.Models;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Pictures from the camera and the photo library, and the images of a hit stored on the
    /// device (LPR_Image rows whose read_uid is the hit id).
    /// </summary>
    public class ImageService : IImageService
    {
        public const string SupportingImageLimitSetting = "SupportingImageLimit";

        private readonly ISettingsService _settingsService;
        private readonly ICitationDataAccess _citationDataAccess;
        private readonly ILogger _logger;

        public ImageService(ISettingsService settingsService, ICitationDataAccess citationDataAccess, ILoggingManager loggingManager)
        {
            _settingsService = settingsService;
            _citationDataAccess = citationDataAccess;
            _logger = loggingManager.GetLogger(nameof(ImageService));
        }

        public int SupportingImageLimit
        {
            // GetSetting gives 0 when the setting is unset, so the limit is then 0.
            get { return _settingsService.GetSetting<int>(SupportingImageLimitSetting); }
        }

        /// <summary>
        /// Success is false when the camera can't be used; Image is null when the officer took no
        /// picture.
        /// </summary>
        public Task<IImageResult> TakePicture(Guid hitUid, ImageType imageType)
        {
            IImageResult result = new ImageResult();
            try
            {
                // A null path from the camera means the officer took no picture: Success stays
                // true and Image is null, while only an exception sets Success false.
                string path = Camera.TakePhoto();
                result.Success = true;
                result.Image = path == null ? null : new FileImage { Path = path };
            }
            catch (Exception ex)
            {
                _logger.Error(ex, nameof(TakePicture));
                result.Success = false;
            }
            return Task.FromResult(result);
        }

        public Task<string> SelectExistingImage()
        {
            return Task.FromResult(PhotoLibrary.PickPhoto());
        }

        /// <summary>
        /// Null for no path or a file that can't be read.
        /// </summary>
        public byte[] GetImageBytes(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            try
            {
                // A missing or unreadable file is logged and gives null rather than throwing.
                return File.ReadAllBytes(path);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, nameof(GetImageBytes));
                return null;
            }
        }

        public byte[] GetByteArrayFromStream(Stream stream)
        {
            if (stream == null)
            {
                return null;
            }
            // A seekable stream is rewound so its whole content is copied even if it was read
            // before; a non-seekable one is copied from where it stands.
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }

        public Task<bool> SaveContextImage(byte[] image, Guid hitUid, bool isUploaded)
        {
            return SaveImage(image, hitUid, ImageType.Context, isUploaded);
        }

        public Task<bool> SavePlateImage(byte[] image, Guid hitUid, bool isUploaded)
        {
            return SaveImage(image, hitUid, ImageType.Plate, isUploaded);
        }

        public async Task<bool> SaveSupportingImages(List<DatabaseImage> images, Guid hitUid)
        {
            bool saved = true;
            // A null list saves nothing and returns true.
            foreach (DatabaseImage image in images ?? new List<DatabaseImage>())
            {
                // The &= still awaits every save, so one failure makes the result false but the
                // images after it are still stored. For three images where the second fails, the
                // result is false and rows one and three exist.
                saved &= await SaveImage(image.ImageBytes, hitUid, ImageType.Supporting, image.IsUploaded);
            }
            return saved;
        }

        public ICommand DisplayPhotoActionSheet(Action takePhoto, Action selectPhoto)
        {
            // Each run of the command builds and shows a new action sheet.
            return new Command(() =>
            {
                ActionSheetConfig config = new ActionSheetConfig()
                    .SetTitle(AppResources.AddPictureMenuItemText)
                    .Add(AppResources.CameraLabel, takePhoto)
                    .Add(AppResources.PhotosLabel, selectPhoto)
                    .SetCancel(AppResources.CancelButtonText);
                UserDialogs.Instance.ActionSheet(config);
            });
        }

        /// <summary>
        /// An empty image (no bytes) is no image: nothing is stored and that counts as done.
        /// </summary>
        private async Task<bool> SaveImage(byte[] image, Guid hitUid, ImageType imageType, bool isUploaded)
        {
            if (image == null || image.Length == 0)
            {
                return true;
            }
            // Each call makes a new image id, so saving the same bytes twice stores two rows.
            // image_purpose is the enum name, such as "Plate", and read_uid is the hit id.
            return await _citationDataAccess.InsertImage(new LPR_Image
            {
                image_uid = Guid.NewGuid(),
                read_uid = hitUid,
                image_purpose = imageType.ToString(),
                image_data = image,
                image_is_uploaded = isUploaded
            });
        }
    }
}
