using SimpleMvvmToolkit.Express;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The map of reads. It only names the sender of a citation's vehicle here.
    /// </summary>
    public class MapViewModel : ViewModelBase<MapViewModel>
    {
    }
}
