using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of ImageDetailsViewModel: one image full size.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageDetails : ContentPage
    {
        public ImageDetails()
        {
            InitializeComponent();
        }
    }
}
