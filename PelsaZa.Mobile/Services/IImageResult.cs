using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    public interface IImageResult
    {
        bool Success { get; set; }
        /// <summary>
        /// The taken image (its Path); null when the officer took none.
        /// </summary>
        FileImage Image { get; set; }
    }
}
