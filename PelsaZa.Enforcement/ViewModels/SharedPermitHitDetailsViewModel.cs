using SimpleMvvmToolkit.Express;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// One shared permit hit: a sender of "LoadCitationVehicleDetails", which IssueCitationViewModel
    /// subscribes to. It has no members.
    /// </summary>
    public class SharedPermitHitDetailsViewModel : ViewModelBase<SharedPermitHitDetailsViewModel>
    {
    }
}
