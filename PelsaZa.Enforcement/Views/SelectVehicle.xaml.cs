using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of SelectVehicleViewModel: the vehicles a search matched; a tapped one is chosen.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectVehicle : ContentPage
    {
        public SelectVehicle()
        {
            InitializeComponent();
        }
    }
}
