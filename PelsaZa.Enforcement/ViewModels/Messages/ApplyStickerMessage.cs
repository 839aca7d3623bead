using PelsaZa.Mobile.Services;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Sent by VehicleDetailsViewModel on "LoadVehicleDetails" right after it opens the sticker
    /// screen: the vehicle and the sticker message to show with it.
    /// </summary>
    public class ApplyStickerMessage
    {
        public VehicleInfo Vehicle { get; set; }

        public string Message { get; set; }
    }
}
