using PelsaZa.Data.Model;

namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// Get-only members, so the values stay fixed once built.
    /// </summary>
    public interface IPlateSearchParameters
    {
        string PlateNumber { get; }
        States_Ref State { get; }
        Zones Zone { get; }
        double X { get; }
        double Y { get; }
    }

    public class PlateSearchParameters : IPlateSearchParameters
    {
        /// <summary>
        /// Arguments are stored as given; there is no null or range check.
        /// </summary>
        public PlateSearchParameters(string plateNumber, States_Ref state, Zones zone, double x, double y)
        {
            PlateNumber = plateNumber;
            State = state;
            Zone = zone;
            X = x;
            Y = y;
        }

        public string PlateNumber { get; }
        public States_Ref State { get; }
        public Zones Zone { get; }
        public double X { get; }
        public double Y { get; }
    }

    /// <summary>
    /// Same shape as the plate search, but keyed by PermitNumber instead of PlateNumber.
    /// </summary>
    public interface IPermitSearchParameters
    {
        string PermitNumber { get; }
        States_Ref State { get; }
        Zones Zone { get; }
        double X { get; }
        double Y { get; }
    }

    public class PermitSearchParameters : IPermitSearchParameters
    {
        /// <summary>
        /// Arguments are stored as given; a null permit number or zone is accepted.
        /// </summary>
        public PermitSearchParameters(string permitNumber, States_Ref state, Zones zone, double x, double y)
        {
            PermitNumber = permitNumber;
            State = state;
            Zone = zone;
            X = x;
            Y = y;
        }

        public string PermitNumber { get; }
        public States_Ref State { get; }
        public Zones Zone { get; }
        public double X { get; }
        public double Y { get; }
    }

    public interface IDisplaySearchResultsParameters
    {
        VehicleInfo Vehicle { get; }
        Zones Zone { get; }
    }

    public class DisplaySearchResultsParameters : IDisplaySearchResultsParameters
    {
        /// <summary>
        /// x and y (the search screen's position) are not kept.
        /// </summary>
        public DisplaySearchResultsParameters(VehicleInfo vehicle, double x, double y, Zones zone)
        {
            Vehicle = vehicle;
            Zone = zone;
        }

        public VehicleInfo Vehicle { get; }
        public Zones Zone { get; }
    }
}
