using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// One image shown full size.
    /// </summary>
    public class ImageDetailsViewModel : ViewModelBase<ImageDetailsViewModel>, IViewModel
    {
        public INavigation Navigation { get; set; }
    }
}
