using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of HistoryViewModel: the officer's boots and tows; the chosen one gets an
    /// activity or an impound lot space.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class History : ContentPage
    {
        public History()
        {
            InitializeComponent();
        }
    }
}
