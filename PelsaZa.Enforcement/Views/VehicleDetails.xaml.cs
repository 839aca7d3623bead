using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of VehicleDetailsViewModel: the vehicle a search found, with a citation, a
    /// sticker and a motor assist to start for it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleDetails : ContentPage
    {
        public VehicleDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A citation issued for this vehicle replaces its citation list, so the list is bound
        /// again when the page shows once more.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            citations.SetBinding(ListView.ItemsSourceProperty, "Vehicle.Citations");
        }
    }
}
