/*
 * Turns a vehicle's type, make, model, colour, style and state ids into display names by looking
 * each id up in the shared lookup lists of ApplicationInfo.
 */
using System.Linq;
using PelsaZa.Data.Model;

namespace PelsaZa.Mobile.Services.Helpers
{
    /// <summary>
    /// Names a vehicle's details from the lookups in ApplicationInfo; a name whose id is unset or
    /// unknown is left as it is.
    /// </summary>
    public class VehicleDetailsHelper : IVehicleDetailsHelper
    {
        private readonly ApplicationInfo _applicationInfo;

        public VehicleDetailsHelper(ApplicationInfo applicationInfo)
        {
            _applicationInfo = applicationInfo;
        }

        public void SetDetails(VehicleInfo vehicle)
        {
            // A null vehicle is ignored rather than failing.
            if (vehicle == null)
            {
                return;
            }
            // The first entry with a matching id wins. When none matches, or the match has a null
            // display name, the ?? keeps the vehicle's current name, so with empty lookup lists
            // nothing changes.
            vehicle.Type = _applicationInfo.VehicleTypes.FirstOrDefault(x => x.Type_id == vehicle.Type_Id)?.Type_display_name ?? vehicle.Type;
            vehicle.Make = _applicationInfo.VehicleMakes.FirstOrDefault(x => x.Make_id == vehicle.Make_Id)?.Make_display_name ?? vehicle.Make;
            vehicle.Model = _applicationInfo.VehicleModels.FirstOrDefault(x => x.model_id == vehicle.Model_Id)?.model_display_name ?? vehicle.Model;
            vehicle.Color = _applicationInfo.VehicleColors.FirstOrDefault(x => x.Color_id == vehicle.Color_Id)?.Color_display_name ?? vehicle.Color;
            vehicle.Style = _applicationInfo.VehicleStyles.FirstOrDefault(x => x.Style_id == vehicle.Style_Id)?.Style_display_name ?? vehicle.Style;
            vehicle.State = _applicationInfo.States.FirstOrDefault(x => x.State_id == vehicle.State_Id)?.State_display_name ?? vehicle.State;
        }
    }
}
