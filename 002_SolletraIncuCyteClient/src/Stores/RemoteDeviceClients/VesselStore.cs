using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's vessels as its search and schedule views read them, through its search/vessel
    /// routes.
    /// </summary>
    public class VesselStore : IVesselStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public VesselStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private SearchVesselStoreRequests Requests
        {
            get { return new SearchVesselStoreRequests(StoreSet.RequestHandler); }
        }

        public Task<VesselSearchState> GetAllSearchVesselsWithLastScan() { return Requests.GetAllSearchVesselsWithLastScan(); }
        public Task<VesselJobSearchState> GetAllSearchVesselJobsWithLastScan() { return Requests.GetAllSearchVesselJobsWithLastScan(); }
        public Task<VesselJobSearchState> GetAllSearchVesselJobs() { return Requests.GetAllSearchVesselJobs(); }
        public async Task<IEnumerable<SearchVessel>> GetAllRestorableVessels(OpticsConfigState opticsConfig) { return await Requests.GetAllRestorableVessels(opticsConfig); }
        public Task<CopyFromCurrentScheduleInfo> GetCopyFromCurrentScheduleInfo(int repeatingScheduleId) { return Requests.GetCopyFromCurrentScheduleInfo(repeatingScheduleId); }

        public IEnumerable<DateTime> GetVesselScanTimes(int vesselID) { throw StoreSet.NotBuilt("VesselStore.GetVesselScanTimes"); }
        public IEnumerable<ScanDateTime> GetVesselScanTimes(ScanVessel v) { throw StoreSet.NotBuilt("VesselStore.GetVesselScanTimes"); }
        public ScanDateTime GetFirstScannedAt(int vesselID) { throw StoreSet.NotBuilt("VesselStore.GetFirstScannedAt"); }
        public ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, UserPermissionLevel pl) { throw StoreSet.NotBuilt("VesselStore.GetScanVessel"); }
        public ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, bool getDiagnosticScanVesselMetrics) { throw StoreSet.NotBuilt("VesselStore.GetScanVessel"); }
        public ScanVessel GetScanVessel(int vesselID, int scanIndex0, bool includeDiagnosticMetrics) { throw StoreSet.NotBuilt("VesselStore.GetScanVessel"); }
        public VesselDocumentationState UpdateDocumentation(VesselDocumentation update, VesselDocumentationState updateBaseline) { throw StoreSet.NotBuilt("VesselStore.UpdateDocumentation"); }
        public SearchVessel GetSearchVessel(int vesselID) { throw StoreSet.NotBuilt("VesselStore.GetSearchVessel"); }
        public VesselDataRow GetVesselRow(int vesselID) { throw StoreSet.NotBuilt("VesselStore.GetVesselRow"); }
        public TimeRangeScanPatternSet GetScannedScanPatterns(int vesselID) { throw StoreSet.NotBuilt("VesselStore.GetScannedScanPatterns"); }
        public void SaveUnmix(ScanVessel v) { throw StoreSet.NotBuilt("VesselStore.SaveUnmix"); }
        public MetricList GetVesselMetrics(int vesselID, UserPermissionLevel pl) { throw StoreSet.NotBuilt("VesselStore.GetVesselMetrics"); }
        public IEnumerable<SearchVessel> GetAllSearchVessels() { throw StoreSet.NotBuilt("VesselStore.GetAllSearchVessels"); }
        public OnDemandRescanScheduleVessel GetOnDemandRescanScheduleVessel(SearchVessel v) { throw StoreSet.NotBuilt("VesselStore.GetOnDemandRescanScheduleVessel"); }
        public void Remove(SearchVessel v, User deletingUser) { throw StoreSet.NotBuilt("VesselStore.Remove"); }
        public IEnumerable<JobType> GetValidJobTypes(ScanVessel v) { throw StoreSet.NotBuilt("VesselStore.GetValidJobTypes"); }
        public IEnumerable<SearchVessel> GetFilteredScannedVessels(int? trayTypeID) { throw StoreSet.NotBuilt("VesselStore.GetFilteredScannedVessels"); }
        public ScanPattern GetScanPattern(int vesselID, DateTime sdt) { throw StoreSet.NotBuilt("VesselStore.GetScanPattern"); }
        public VesselArchivalInfo GetVesselArchivalInfo(IEnumerable<int> vesselIds) { throw StoreSet.NotBuilt("VesselStore.GetVesselArchivalInfo"); }
        public float GetColorFocusOffset(int objectiveID, int cubeID, int cubeColorID) { throw StoreSet.NotBuilt("VesselStore.GetColorFocusOffset"); }
    }
}
