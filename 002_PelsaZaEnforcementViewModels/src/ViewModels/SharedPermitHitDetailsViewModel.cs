using SimpleMvvmToolkit.Express;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// One shared permit hit. It only names the sender of a citation's vehicle here.
    /// </summary>
    public class SharedPermitHitDetailsViewModel : ViewModelBase<SharedPermitHitDetailsViewModel>
    {
    }
}
