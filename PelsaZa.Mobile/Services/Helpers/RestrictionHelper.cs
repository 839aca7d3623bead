using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Mobile.Services.Helpers
{
    /// <summary>
    /// The kind of parking a zone is (from its flags); false for no zone.
    /// </summary>
    public class RestrictionHelper : IRestrictionHelper
    {
        public RestrictionHelper()
        {
        }

        public Task<bool> IsPaidLot(Zones zone)
        {
            return Task.FromResult(zone != null && zone.pr_is_paid_lot);
        }

        public Task<bool> IsLiveLookupLot(Zones zone)
        {
            return Task.FromResult(zone != null && zone.pr_is_live_lookup);
        }
    }
}
