using SimpleMvvmToolkit.Express;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The review of a tire chalk. It only names the sender of a citation's vehicle here.
    /// </summary>
    public class TireChalkReviewViewModel : ViewModelBase<TireChalkReviewViewModel>
    {
    }
}
