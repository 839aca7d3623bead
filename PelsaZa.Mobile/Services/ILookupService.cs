using System.Threading.Tasks;

namespace PelsaZa.Mobile.Services
{
    public interface ILookupService
    {
        /// <summary>
        /// Loads the lookups and the officer into ApplicationInfo, then sends "LookupsLoaded"
        /// (as ILookupService).
        /// </summary>
        Task LoadLookups();
    }
}
