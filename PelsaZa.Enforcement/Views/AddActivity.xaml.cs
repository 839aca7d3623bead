using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The modal form adding an activity to a boot/tow record.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddActivity : ContentPage
    {
        public AddActivity()
        {
            InitializeComponent();
        }
    }
}
