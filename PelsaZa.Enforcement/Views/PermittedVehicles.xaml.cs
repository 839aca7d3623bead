using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of PermittedVehiclesViewModel: the vehicles holding a permit in the zone; a chosen
    /// one is searched by plate.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermittedVehicles : ContentPage
    {
        public PermittedVehicles()
        {
            InitializeComponent();
        }
    }
}
