using SimpleMvvmToolkit.Express;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The map of reads: a sender of "LoadCitationVehicleDetails", which IssueCitationViewModel
    /// subscribes to. It has no members.
    /// </summary>
    public class MapViewModel : ViewModelBase<MapViewModel>
    {
    }
}
