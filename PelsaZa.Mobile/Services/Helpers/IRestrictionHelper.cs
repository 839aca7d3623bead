/*
 * Answers, asynchronously, whether a zone is a paid or live-lookup lot.
 */
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Mobile.Services.Helpers
{
    public interface IRestrictionHelper
    {
        Task<bool> IsPaidLot(Zones zone);
        Task<bool> IsLiveLookupLot(Zones zone);
    }
}
