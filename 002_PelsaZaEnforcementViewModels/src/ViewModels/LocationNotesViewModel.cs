using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The notes of the location the officer has chosen.
    /// </summary>
    public class LocationNotesViewModel : ViewModelBase<LocationNotesViewModel>, IViewModel
    {
        public INavigation Navigation { get; set; }
    }
}
