using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Views
{
    /// <summary>
    /// The page of LocationNotesViewModel: the chosen location's notes. The back button closes
    /// it as the Close button does, so the zone choice follows either way.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationNotes : ContentPage
    {
        public LocationNotes()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ((ViewModels.LocationNotesViewModel)BindingContext).CloseCommand.Execute(null);
            return true;
        }
    }
}
