using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of SharedPermitHitsViewModel: the permits seen on two vehicles at once.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SharedPermitHits : ContentPage
    {
        public SharedPermitHits()
        {
            InitializeComponent();
        }
    }
}
