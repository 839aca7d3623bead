using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The modal form assigning an impound lot space to a boot/tow record.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignSpace : ContentPage
    {
        public AssignSpace()
        {
            InitializeComponent();
        }
    }
}
