/*
 * Serves scanned vessel data: one synchronous full list and several async queries that add
 * last-scan or job data, list restorable vessels for an optics state, or fetch copy information.
 * It also inherits SessionIdentifier and the vessel view provider contract.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Apis
{
    public interface IScannedVesselsApi : ISessionIdentifierProvider, IVesselViewApiProvider
    {
        IEnumerable<SearchVessel> GetAllScannedVessels();
        IncuCyteUserPreferences UserPrefs();

        

        IRestoreScheduleVesselsApi RestoreScheduleVesselsApi();
        User CurrentUser();
        IcModel GetIcModel();

        IDeepViewDemoApi DeepViewDemoApi();

        Task<VesselSearchState> GetAllScannedVesselsWithLastScan();
        Task<VesselJobSearchState> GetAllScannedVesselsWithLastScanAndJobs();
        Task<VesselJobSearchState> GetAllScannedVesselsWithJobs();
        Task<IEnumerable<SearchVessel>> GetAllRestorableVessels(OpticsConfigState opticsConfig);
        /// <summary>
        /// Keyed by a repeating schedule ID, not by a vessel ID.
        /// </summary>
        Task<CopyFromCurrentScheduleInfo> GetCopyFromCurrentScheduleInfo(Int32 repeatingScheduleId);
    }
}
