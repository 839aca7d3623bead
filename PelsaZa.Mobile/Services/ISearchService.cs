using System.Threading.Tasks;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    public interface ISearchService
    {
        /// <summary>
        /// The vehicle of the plate and state: the one match, null after sending
        /// "NavigateToSelectVehicle" for several, or a new vehicle record for none.
        /// </summary>
        Task<VehicleInfo> PerformPlateSearch(IPlateSearchParameters parameters);

        /// <summary>
        /// The vehicle holding the permit, as PerformPlateSearch.
        /// </summary>
        Task<VehicleInfo> PerformPermitSearch(IPermitSearchParameters parameters);

        /// <summary>
        /// True when the space has a paid session.
        /// </summary>
        Task<bool> PerformSpaceSearch(string spaceNumber);

        /// <summary>
        /// Sends "NavigateToVehicleDetails" with the vehicle.
        /// </summary>
        Task DisplaySearchResults(IDisplaySearchResultsParameters parameters);
    }
}
