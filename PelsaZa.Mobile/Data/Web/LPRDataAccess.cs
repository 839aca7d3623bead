/*
 * Fetches the images the server stores for one plate read and maps each server record into the
 * device's LPR_Image shape. Any failure is logged and swallowed, so callers always get a list
 * back.
 */
namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using PelsaZa.Data.Mobile.Repository.API;
    using PelsaZa.Data.Model;
    using PelsaZa.Mobile.Logging;

    public interface ILPRDataAccess
    {
        /// <summary>
        /// The images the server stores for the read, in the server's order; an empty list when the
        /// call fails.
        /// </summary>
        Task<List<LPR_Image>> GetImagesForReadLive(Guid readUid);
    }

    public class LPRDataAccess : ILPRDataAccess
    {
        private readonly IAPIManager _apiManager;
        private readonly ILogger _logger;

        public LPRDataAccess(IAPIManager apiManager, ILoggingManager loggingManager)
        {
            _apiManager = apiManager;
            _logger = loggingManager.GetLogger(nameof(LPRDataAccess));
        }

        public async Task<List<LPR_Image>> GetImagesForReadLive(Guid readUid)
        {
            try
            {
                // A null Body is read as no images, and any exception the call throws lands in the
                // catch below.
                var response = await _apiManager.API.LPR.GetImagesForReadWithHttpMessagesAsync(readUid);
                // Missing ids are filled in: a record without its own id gets a fresh one, and one
                // without a read id takes the requested readUid. Every image is marked uploaded
                // because it came from the server.
                return (response.Body ?? new List<PelsaZa.API.Client.LprImage>())
                    .Select(x => new LPR_Image
                    {
                        image_uid = x.LprImageUid ?? Guid.NewGuid(),
                        read_uid = x.ReadUid ?? readUid,
                        image_purpose = x.ImagePurpose,
                        image_data = x.ImageData,
                        image_is_uploaded = true
                    })
                    .ToList();
            }
            catch (Exception ex)
            {
                // The caller gets an empty list, so a failure looks the same as a read with no
                // images.
                _logger.Error(ex, "GetImagesForReadLive");
                return new List<LPR_Image>();
            }
        }
    }
}
