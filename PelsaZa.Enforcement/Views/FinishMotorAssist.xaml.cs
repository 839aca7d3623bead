using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The modal finish screen of a motor assist just saved: outcome, invoice and comment.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinishMotorAssist : ContentPage
    {
        public FinishMotorAssist()
        {
            InitializeComponent();
        }
    }
}
