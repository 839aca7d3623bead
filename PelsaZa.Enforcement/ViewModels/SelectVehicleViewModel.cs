using System.Collections.Generic;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The vehicles a search matched, for the officer to pick one. The list arrives on
    /// "LoadVehicleList" from SearchViewModel. The picked vehicle closes this page first and then
    /// goes back on "HandleSearchResult", so the search screen opens its details from its own page.
    /// </summary>
    public class SelectVehicleViewModel : ViewModelBase<SelectVehicleViewModel>, IViewModel
    {
        List<VehicleInfo> _vehicles;
        VehicleInfo _selectedVehicle;

        public SelectVehicleViewModel()
        {
            MessagingCenter.Subscribe<SearchViewModel, List<VehicleInfo>>(this, "LoadVehicleList", (sender, args) =>
            {
                Vehicles = args;
            });
        }

        public INavigation Navigation { get; set; }

        public List<VehicleInfo> Vehicles
        {
            get { return _vehicles; }

            set
            {
                _vehicles = value;
                NotifyPropertyChanged(m => m.Vehicles);
            }
        }

        /// <summary>
        /// Picking a vehicle chooses it.
        /// </summary>
        public VehicleInfo SelectedVehicle
        {
            get { return _selectedVehicle; }

            set
            {
                _selectedVehicle = value;
                NotifyPropertyChanged(m => m.SelectedVehicle);
                if (value != null)
                {
                    SelectVehicle(value);
                }
            }
        }

        async void SelectVehicle(VehicleInfo vehicle)
        {
            await Navigation.PopAsync();
            MessagingCenter.Send(this, "HandleSearchResult", vehicle);
        }
    }
}
