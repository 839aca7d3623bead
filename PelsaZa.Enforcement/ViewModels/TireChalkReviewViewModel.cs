using SimpleMvvmToolkit.Express;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The review of a tire chalk: a sender of "LoadCitationVehicleDetails", which
    /// IssueCitationViewModel subscribes to. It has no members.
    /// </summary>
    public class TireChalkReviewViewModel : ViewModelBase<TireChalkReviewViewModel>
    {
    }
}
