using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of PaidParkersViewModel: the zone's paid parkers; a chosen one is searched by plate.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaidParkers : ContentPage
    {
        public PaidParkers()
        {
            InitializeComponent();
        }
    }
}
