using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Sent on "LoadImage" right after the image viewer page is created: the image to show.
    /// </summary>
    public class ViewImageMessage
    {
        public FileImage Image { get; set; }
    }
}
