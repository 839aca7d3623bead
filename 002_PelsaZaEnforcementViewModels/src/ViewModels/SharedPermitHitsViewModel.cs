using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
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
        readonly ISharedPermitHitsService _sharedPermitHitsService;

        List<SharedPermitHit> _hits;

        public SharedPermitHitsViewModel(ISharedPermitHitsService sharedPermitHitsService)
        {
            _sharedPermitHitsService = sharedPermitHitsService;
            RefreshCommand = new Command(Refresh);
            Refresh();
        }

        public INavigation Navigation { get; set; }

        public List<SharedPermitHit> Hits
        {
            get { return _hits; }

            set
            {
                _hits = value;
                NotifyPropertyChanged(m => m.Hits);
                NotifyPropertyChanged(m => m.HasNoHits);
            }
        }

        public bool HasNoHits => Hits == null || Hits.Count == 0;

        public ICommand RefreshCommand { get; private set; }

        void Refresh()
        {
            Hits = _sharedPermitHitsService.GetSharedPermitHits().ToList();
        }
    }
}
