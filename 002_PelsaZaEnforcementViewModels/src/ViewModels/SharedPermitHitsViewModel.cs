using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The shared permit hits, opened from the title bar.
    /// </summary>
    public class SharedPermitHitsViewModel : ViewModelBase<SharedPermitHitsViewModel>, IViewModel
    {
        public INavigation Navigation { get; set; }
    }
}
