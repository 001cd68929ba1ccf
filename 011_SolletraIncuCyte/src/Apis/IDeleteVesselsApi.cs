/*
 * Backs vessel deletion. It lists all scanned vessels, removes a vessel on behalf of a given user,
 * and supplies the model, preferences, a cached schedule querier and archival info for the vessels
 * to be deleted.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Apis
{
    public interface IDeleteVesselsApi : ISessionIdentifierProvider, IVesselViewApiProvider
    {
        IEnumerable<SearchVessel> GetAllScannedVessels();

        void Remove(SearchVessel v, User deletingUser);

        User CurrentUser();

        IcModel GetIcModel();
        /// <summary>
        /// This is the only property in the interface; every other member is a method.
        /// </summary>
        CachedScheduleQuerier CurrentCachedScheduleQuerier { get; }

        IncuCyteUserPreferences UserPrefs();
        VesselArchivalInfo GetVesselArchivalInfo(IEnumerable<int> deleteVesselIds);
    }
}
