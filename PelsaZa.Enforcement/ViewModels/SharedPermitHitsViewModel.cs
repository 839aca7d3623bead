/*
 * Lists the shared permit hits: the constructor reads them once from the service into a list, and
 * Hits raises a property change whenever it is set.
 */
using System.Collections.Generic;
using System.Linq;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The shared permit hits the service holds, opened from the title bar.
    /// </summary>
    public class SharedPermitHitsViewModel : ViewModelBase<SharedPermitHitsViewModel>, IViewModel
    {
        List<SharedPermitHit> _hits;

        public SharedPermitHitsViewModel(ISharedPermitHitsService sharedPermitHitsService)
        {
            // ToList takes a snapshot at construction, so the list only changes when Hits is set
            // again.
            Hits = sharedPermitHitsService.GetSharedPermitHits().ToList();
        }

        public INavigation Navigation { get; set; }

        public List<SharedPermitHit> Hits
        {
            get { return _hits; }

            set
            {
                _hits = value;
                NotifyPropertyChanged(m => m.Hits);
            }
        }
    }
}
