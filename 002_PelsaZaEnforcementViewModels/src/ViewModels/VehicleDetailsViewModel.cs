using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The vehicle found by a search, offering a citation, a sticker and a motor assist.
    /// </summary>
    public class VehicleDetailsViewModel : ViewModelBase<VehicleDetailsViewModel>, IViewModel
    {
        public INavigation Navigation { get; set; }
    }
}
