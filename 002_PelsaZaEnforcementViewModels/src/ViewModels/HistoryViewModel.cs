using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The officer's boot/tow records, offering an activity and a space assignment.
    /// </summary>
    public class HistoryViewModel : ViewModelBase<HistoryViewModel>, IViewModel
    {
        public INavigation Navigation { get; set; }
    }
}
