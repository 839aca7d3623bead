using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of ApplyStickerViewModel: the sticker type to apply to the vehicle.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplySticker : ContentPage
    {
        public ApplySticker()
        {
            InitializeComponent();
        }
    }
}
