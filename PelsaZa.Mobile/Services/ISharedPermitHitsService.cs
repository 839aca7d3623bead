using System.Collections.Generic;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    public interface ISharedPermitHitsService
    {
        /// <summary>
        /// The current shared permit hits.
        /// </summary>
        IEnumerable<SharedPermitHit> GetSharedPermitHits();
    }
}
