using System;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Mobile.Logging;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Loads the lookups from the device database into ApplicationInfo at start. Sign-in is not
    /// rebuilt: the officer is the personnel row of the PersonnelId setting.
    /// </summary>
    public class LookupService : ILookupService
    {
        private readonly ApplicationInfo _applicationInfo;
        private readonly IVehicleDataAccess _vehicleDataAccess;
        private readonly ICitationDataAccess _citationDataAccess;
        private readonly IPermissionDataAccess _permissionDataAccess;
        private readonly ISettingsService _settingsService;
        private readonly ILogger _logger;

        public LookupService(ApplicationInfo applicationInfo, IVehicleDataAccess vehicleDataAccess,
            ICitationDataAccess citationDataAccess, IPermissionDataAccess permissionDataAccess,
            ISettingsService settingsService, ILoggingManager loggingManager)
        {
            _applicationInfo = applicationInfo;
            _vehicleDataAccess = vehicleDataAccess;
            _citationDataAccess = citationDataAccess;
            _permissionDataAccess = permissionDataAccess;
            _settingsService = settingsService;
            _logger = loggingManager.GetLogger(nameof(LookupService));
        }

        public async Task LoadLookups()
        {
            _applicationInfo.States = await _vehicleDataAccess.GetStates();
            _applicationInfo.VehicleTypes = await _vehicleDataAccess.GetVehicleTypes();
            _applicationInfo.VehicleMakes = await _vehicleDataAccess.GetVehicleMakes();
            _applicationInfo.VehicleModels = await _vehicleDataAccess.GetVehicleModels();
            _applicationInfo.VehicleColors = await _vehicleDataAccess.GetVehicleColors();
            _applicationInfo.VehicleStyles = await _vehicleDataAccess.GetVehicleStyles();
            _applicationInfo.CitationViolationCodes = await _citationDataAccess.GetViolationCodes();
            _applicationInfo.CitationLocations = await _citationDataAccess.GetCitationLocations();
            _applicationInfo.Lots = await _permissionDataAccess.GetLots();

            int personnelId = _settingsService.GetSetting<int>("PersonnelId");
            _applicationInfo.Personnel = await _permissionDataAccess.GetPersonnel(personnelId);
            if (_applicationInfo.Personnel == null)
            {
                _logger.Error($"No personnel row {personnelId} (PersonnelId setting)", nameof(LoadLookups));
            }

            MessagingCenter.Send<ILookupService>(this, "LookupsLoaded");
        }
    }
}
