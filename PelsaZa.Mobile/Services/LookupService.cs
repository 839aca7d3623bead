using System;
using System.Linq;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Mobile.Logging;
using Xamarin.Forms;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Loads the lookups from the device database into ApplicationInfo at start, with "No Zone" as
    /// the current zone until the officer chooses one. The officer is the personnel row that the
    /// PersonnelId setting names.
    /// </summary>
    public class LookupService : ILookupService
    {
        private readonly ApplicationInfo _applicationInfo;
        private readonly IVehicleDataAccess _vehicleDataAccess;
        private readonly ICitationDataAccess _citationDataAccess;
        private readonly IPermissionDataAccess _permissionDataAccess;
        private readonly IZoneDataAccess _zoneDataAccess;
        private readonly ISettingsService _settingsService;
        private readonly ILogger _logger;

        public LookupService(ApplicationInfo applicationInfo, IVehicleDataAccess vehicleDataAccess,
            ICitationDataAccess citationDataAccess, IPermissionDataAccess permissionDataAccess,
            IZoneDataAccess zoneDataAccess, ISettingsService settingsService, ILoggingManager loggingManager)
        {
            _applicationInfo = applicationInfo;
            _vehicleDataAccess = vehicleDataAccess;
            _citationDataAccess = citationDataAccess;
            _permissionDataAccess = permissionDataAccess;
            _zoneDataAccess = zoneDataAccess;
            _settingsService = settingsService;
            _logger = loggingManager.GetLogger(nameof(LookupService));
        }

        /// <summary>
        /// Each lookup is awaited in turn, so "LookupsLoaded" is sent only after every list and
        /// Personnel are set. A call that throws ends the load, and the message is not sent.
        /// </summary>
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
            // The match on "No Zone" is exact and case-sensitive. If no active zone has that name,
            // CurrentRestrictionZone is null.
            _applicationInfo.CurrentRestrictionZone =
                (await _zoneDataAccess.GetActiveZones(Guid.Empty)).FirstOrDefault(x => x.pr_name == "No Zone");

            int personnelId = _settingsService.GetSetting<int>("PersonnelId");
            _applicationInfo.Personnel = await _permissionDataAccess.GetPersonnel(personnelId);
            // A missing personnel row is only logged, and Personnel stays null. Anything reading
            // it afterwards has to allow for null.
            if (_applicationInfo.Personnel == null)
            {
                _logger.Error($"No personnel row {personnelId} (PersonnelId setting)", nameof(LoadLookups));
            }

            MessagingCenter.Send<ILookupService>(this, "LookupsLoaded");
        }
    }
}
