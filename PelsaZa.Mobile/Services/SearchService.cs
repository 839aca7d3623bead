using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.API.Client;
using PelsaZa.Data.Mobile.Repository.API;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Localization;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services.Models;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Finds vehicles in the device database (with their permit for the searched zone, sticker
    /// and citations) and asks the server about paid spaces.
    /// </summary>
    public class SearchService : ISearchService
    {
        private readonly ApplicationInfo _applicationInfo;
        private readonly IVehicleDataAccess _vehicleDataAccess;
        private readonly ICitationDataAccess _citationDataAccess;
        private readonly IAPIManager _apiManager;
        private readonly INotificationService _notificationService;
        private readonly ILogger _logger;

        public SearchService(
            ApplicationInfo applicationInfo,
            IVehicleDataAccess vehicleDataAccess,
            ICitationDataAccess citationDataAccess,
            IAPIManager apiManager,
            INotificationService notificationService,
            ILoggingManager loggingManager)
        {
            _applicationInfo = applicationInfo;
            _vehicleDataAccess = vehicleDataAccess;
            _citationDataAccess = citationDataAccess;
            _apiManager = apiManager;
            _notificationService = notificationService;
            _logger = loggingManager.GetLogger(nameof(SearchService));
        }

        /// <summary>
        /// No match gives a new vehicle record for the plate and state, so a citation can still be
        /// written.
        /// </summary>
        public async Task<VehicleInfo> PerformPlateSearch(IPlateSearchParameters parameters)
        {
            List<Vehicles> vehicles = await _vehicleDataAccess.GetVehiclesByPlate(parameters.PlateNumber, parameters.State.State_id);
            if (vehicles.Count == 0)
            {
                return new VehicleInfo
                {
                    SearchType = AppResources.SearchTypeByPlate,
                    Veh_uid = Guid.NewGuid(),
                    Hit_uid = Guid.NewGuid(),
                    ReadTime = DateTime.Now,
                    Plate = parameters.PlateNumber,
                    State = parameters.State.State_display_name,
                    State_Id = parameters.State.State_id,
                    X = parameters.X,
                    Y = parameters.Y
                };
            }
            return await ChooseVehicle(vehicles, AppResources.SearchTypeByPlate, parameters.Zone, parameters.X, parameters.Y);
        }

        /// <summary>
        /// A permit held by no vehicle shows a toast and gives null (there is no plate to write a
        /// citation for).
        /// </summary>
        public async Task<VehicleInfo> PerformPermitSearch(IPermitSearchParameters parameters)
        {
            List<Vehicles> vehicles = await _vehicleDataAccess.GetVehiclesByPermit(parameters.PermitNumber);
            if (vehicles.Count == 0)
            {
                _notificationService.DisplayToast(AppResources.NoVehiclesAttachedToPermitMessage);
                return null;
            }
            return await ChooseVehicle(vehicles, AppResources.SearchTypeByPermit, parameters.Zone, parameters.X, parameters.Y);
        }

        /// <summary>
        /// Asks the server about the space in the current zone; false (with a toast) when no zone
        /// is chosen or the server can't tell.
        /// </summary>
        public async Task<bool> PerformSpaceSearch(string spaceNumber)
        {
            Zones zone = _applicationInfo.CurrentRestrictionZone;
            if (zone == null)
            {
                _notificationService.DisplayToast(AppResources.ZoneSelectionAlertToastNotification);
                return false;
            }
            try
            {
                var response = await _apiManager.API.Parking.GetSpaceStatusWithHttpMessagesAsync(zone.pr_name, spaceNumber);
                return response.Body != null && response.Body.IsPaid;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, nameof(PerformSpaceSearch));
                _notificationService.DisplayToast(AppResources.PaymentCouldNotBeDeterminedMessage);
                return false;
            }
        }

        /// <summary>
        /// The vehicle's active tire chalk becomes the current one before its details open.
        /// </summary>
        public async Task DisplaySearchResults(IDisplaySearchResultsParameters parameters)
        {
            VehicleInfo vehicle = parameters.Vehicle;
            // A searched vehicle is a parking citation; only the non-parking start sets it true.
            _applicationInfo.IsNonParking = false;
            _applicationInfo.CurrentChalk = await _vehicleDataAccess.GetActiveTireChalk(vehicle.Plate, vehicle.State_Id);
            MessagingCenter.Send<ISearchService, VehicleInfo>(this, "NavigateToVehicleDetails", vehicle);
        }

        /// <summary>
        /// One vehicle is returned; several are sent as "NavigateToSelectVehicle" and null is
        /// returned.
        /// </summary>
        private async Task<VehicleInfo> ChooseVehicle(List<Vehicles> vehicles, string searchType, Zones zone, double x, double y)
        {
            List<VehicleInfo> found = new List<VehicleInfo>();
            foreach (Vehicles vehicle in vehicles)
            {
                found.Add(await ToVehicleInfo(vehicle, searchType, zone, x, y));
            }
            if (found.Count == 1)
            {
                return found[0];
            }
            MessagingCenter.Send<ISearchService, List<VehicleInfo>>(this, "NavigateToSelectVehicle", found);
            return null;
        }

        private async Task<VehicleInfo> ToVehicleInfo(Vehicles vehicle, string searchType, Zones zone, double x, double y)
        {
            List<Permits> permits = await _vehicleDataAccess.GetVehiclePermits(vehicle.veh_uid, zone?.pr_uid);
            Permits permit = permits.FirstOrDefault();
            return new VehicleInfo
            {
                SearchType = searchType,
                Veh_uid = vehicle.veh_uid,
                Hit_uid = Guid.NewGuid(),
                ReadTime = DateTime.Now,
                Plate = vehicle.veh_license_plate,
                State_Id = vehicle.veh_state_id,
                State = _applicationInfo.States.FirstOrDefault(s => s.State_id == vehicle.veh_state_id)?.State_display_name,
                Vehicle_VIN = vehicle.veh_vin,
                Type_Id = vehicle.veh_type_id,
                Make_Id = vehicle.veh_make_id,
                Model_Id = vehicle.veh_model_id,
                Color_Id = vehicle.veh_color_id,
                Style_Id = vehicle.veh_style_id,
                Permit = permit?.per_number,
                X = x,
                Y = y,
                CurrentNotification = await _vehicleDataAccess.GetCurrentNotification(vehicle.veh_uid, vehicle.veh_license_plate, vehicle.veh_state_id),
                Citations = await _citationDataAccess.GetCitationsForVehicle(vehicle.veh_license_plate, vehicle.veh_state_id)
            };
        }
    }
}
