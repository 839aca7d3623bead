using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The active motor assists; choosing one opens its outcome form below the list.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Assistance : ContentPage
    {
        public Assistance()
        {
            InitializeComponent();
        }
    }
}
