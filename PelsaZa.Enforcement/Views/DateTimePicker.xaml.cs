using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The modal date and time picker for the complaint's incident date.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateTimePicker : ContentPage
    {
        public DateTimePicker()
        {
            InitializeComponent();
        }
    }
}
