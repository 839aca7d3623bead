namespace PelsaZa.Mobile.Services.Helpers
{
    public interface IVehicleDetailsHelper
    {
        /// <summary>
        /// Fills the vehicle's display names (type, make, model, colour, style, state) from its ids.
        /// </summary>
        void SetDetails(VehicleInfo vehicle);
    }
}
