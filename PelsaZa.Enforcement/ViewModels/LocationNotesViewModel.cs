using System.Windows.Input;
using PelsaZa.Mobile.Services.Interfaces;
using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The notes of the location the officer has chosen, arriving on "LoadLocationNotes". When
    /// the notes close, "ShowZoneSelect" lets the search screen go on to the zone choice.
    /// </summary>
    public class LocationNotesViewModel : ViewModelBase<LocationNotesViewModel>, IViewModel
    {
        LocationNotes _location;

        public LocationNotesViewModel()
        {
            CloseCommand = new Command(Close);

            MessagingCenter.Subscribe<ILoadLocationNotesMessage>(this, "LoadLocationNotes", sender =>
            {
                Location = sender.Location;
            });
        }

        public INavigation Navigation { get; set; }

        public LocationNotes Location
        {
            get { return _location; }

            set
            {
                _location = value;
                NotifyPropertyChanged(m => m.Location);
            }
        }

        public ICommand CloseCommand { get; private set; }

        /// <summary>
        /// The notes close before the zone list opens on the search screen.
        /// </summary>
        async void Close()
        {
            await Navigation.PopModalAsync();
            MessagingCenter.Send<IShowZoneSelectionMessage>(new ShowZoneSelectionMessage(), "ShowZoneSelect");
        }
    }
}
