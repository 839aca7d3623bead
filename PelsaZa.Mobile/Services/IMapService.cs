using System.Threading.Tasks;

namespace PelsaZa.Mobile.Services
{
    public interface IMapService
    {
        /// <summary>
        /// True when the point (longitude x, latitude y) lies in the current zone's polygon.
        /// </summary>
        Task<bool> IsInPolygon(double x, double y);
    }
}
