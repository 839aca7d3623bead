using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The vehicles a search matched, for the officer to pick one.
    /// </summary>
    public class SelectVehicleViewModel : ViewModelBase<SelectVehicleViewModel>, IViewModel
    {
        public INavigation Navigation { get; set; }
    }
}
