/*
 * Reads the device's vessels for the search, schedule and scan views, and saves a vessel's
 * documentation, unmixing and deletion. The search and schedule lists go through
 * SearchVesselStoreRequests over the set's request handler and return tasks. Single vessels, scan
 * times, patterns, metrics and documentation go through per-call Standard service requests and are
 * converted with WsConvert. Null replies become null or empty results. The index-based
 * GetScanVessel builds on the scan-time list and the time-based GetScanVessel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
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
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Stores;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's vessels as its search and schedule views read them, through its search/vessel
    /// routes; a scanned vessel, its scan times and patterns and its documentation through the
    /// Standard service.
    /// </summary>
    public class VesselStore : IVesselStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public VesselStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// A new object on each access, so the set's latest token is used.
        /// </summary>
        private SearchVesselStoreRequests Requests
        {
            get { return new SearchVesselStoreRequests(StoreSet.RequestHandler); }
        }

        public Task<VesselSearchState> GetAllSearchVesselsWithLastScan() { return Requests.GetAllSearchVesselsWithLastScan(); }
        public Task<VesselJobSearchState> GetAllSearchVesselJobsWithLastScan() { return Requests.GetAllSearchVesselJobsWithLastScan(); }
        public Task<VesselJobSearchState> GetAllSearchVesselJobs() { return Requests.GetAllSearchVesselJobs(); }
        public async Task<IEnumerable<SearchVessel>> GetAllRestorableVessels(OpticsConfigState opticsConfig) { return await Requests.GetAllRestorableVessels(opticsConfig); }
        public Task<CopyFromCurrentScheduleInfo> GetCopyFromCurrentScheduleInfo(int repeatingScheduleId) { return Requests.GetCopyFromCurrentScheduleInfo(repeatingScheduleId); }

        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        public IEnumerable<DateTime> GetVesselScanTimes(int vesselID)
        {
            // A null reply becomes an empty array. The times come back in the device's order, and
            // the index-based GetScanVessel sorts them itself.
            return new GetVesselScanTimesReq { DeviceDescriptor = Device }.Do(vesselID).Value ?? new DateTime[0];
        }

        public IEnumerable<ScanDateTime> GetVesselScanTimes(ScanVessel v)
        {
            // Each raw time is wrapped as a ScanDateTime, and the array is built before returning.
            return GetVesselScanTimes(v.ID()).Select(dt => new ScanDateTime(dt)).ToArray();
        }

        public ScanDateTime GetFirstScannedAt(int vesselID)
        {
            // Worked out by the shared store-set members instead of by a request of this store.
            return new CommonStoreSetMembers(StoreSet).GetVesselFirstScannedAt(vesselID);
        }

        public ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, UserPermissionLevel pl)
        {
            // The permission level decides only whether diagnostic metrics are asked for.
            return GetScanVessel(vesselID, sdt, pl.GetsDiagnosticScanVesselMetrics);
        }

        public ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, bool getDiagnosticScanVesselMetrics)
        {
            var state = new GetScanVesselReq { DeviceDescriptor = Device }.Do(vesselID, sdt.ToDateTime(), getDiagnosticScanVesselMetrics).Value;
            // A null state from the device comes back as a null vessel.
            return state == null ? null : new ScanVessel(state);
        }

        /// <summary>
        /// The index is clamped to the vessel's scans, as the device's own repository does.
        /// </summary>
        public ScanVessel GetScanVessel(int vesselID, int scanIndex0, bool includeDiagnosticMetrics)
        {
            // Sorted ascending, so index 0 is the earliest scan.
            var times = GetVesselScanTimes(vesselID).OrderBy(t => t).ToArray();
            if (times.Length == 0)
                throw new ScanVesselNotFoundException("There were no scans found for Vessel ID={0}", vesselID);
            // With three scans, index -2 selects times[0], 1 selects times[1], and 7 is held to
            // times[2].
            var dt = times[Math.Min(Math.Max(scanIndex0, 0), times.Length - 1)];
            // The vessel is then read at that exact time through the time-based overload.
            return GetScanVessel(vesselID, new ScanDateTime(dt), includeDiagnosticMetrics);
        }

        public VesselDocumentationState UpdateDocumentation(VesselDocumentation update, VesselDocumentationState updateBaseline)
        {
            // Both the edit and the baseline it was made against go to the device, which returns
            // the documentation as stored.
            var value = new UpdateDocumentationReq { DeviceDescriptor = Device }.Do(
                WsConvert.To<Ws.VesselDocumentationState>(new VesselDocumentationState(update)),
                WsConvert.To<Ws.VesselDocumentationState>(updateBaseline)).Value;
            return WsConvert.To<VesselDocumentationState>(value);
        }

        public SearchVessel GetSearchVessel(int vesselID)
        {
            return WsConvert.To<SearchVessel>(new GetSearchVesselReq { DeviceDescriptor = Device }.Do(vesselID).Value);
        }

        public VesselDataRow GetVesselRow(int vesselID)
        {
            return WsConvert.To<VesselDataRow>(new GetVesselRowReq { DeviceDescriptor = Device }.Do(vesselID).Value);
        }
        public TimeRangeScanPatternSet GetScannedScanPatterns(int vesselID)
        {
            var pairs = new GetTimeRangeScanPatternsReq { DeviceDescriptor = Device }.Do(vesselID).Value;
            // A null reply becomes an empty set of pairs.
            return new TimeRangeScanPatternSet(WsConvert.To<DateTimeScanPatternPair[]>(pairs) ?? new DateTimeScanPatternPair[0]);
        }
        /// <summary>
        /// Sends every pair of the vessel, as the device's SaveScanVesselUnmix takes them (the older
        /// SaveUnmix request carries only two colours' ratios).
        /// </summary>
        public void SaveUnmix(ScanVessel v)
        {
            var pairs = WsConvert.To<Ws.VesselUnmixPairState[]>(v.ColorUnmixes.Select(vu => new VesselUnmixPairState(vu)).ToArray());
            new StandardReq(Device).Do(s => s.SaveScanVesselUnmix(v.ID(), pairs));
        }
        public MetricList GetVesselMetrics(int vesselID, UserPermissionLevel pl)
        {
            // Diagnostic metrics are requested only when the permission level grants them. A null
            // reply becomes an empty list, and each entry becomes a scan-vessel metric.
            var metrics = WsConvert.To<Gen1ServerMetric[]>(new GetVesselMetricsReq { DeviceDescriptor = Device }.Do(vesselID, pl.GetsDiagnosticScanVesselMetrics).Value) ?? new Gen1ServerMetric[0];
            return new MetricList(metrics.Select(m => Metric.CreateScanVesselMetric(m)));
        }
        public IEnumerable<SearchVessel> GetAllSearchVessels()
        {
            return WsConvert.To<SearchVessel[]>(new GetAllSearchVesselsReq { DeviceDescriptor = Device }.Do().Value) ?? new SearchVessel[0];
        }
        /// <summary>
        /// Throws the set's NotSupportedException for this member.
        /// </summary>
        public OnDemandRescanScheduleVessel GetOnDemandRescanScheduleVessel(SearchVessel v) { throw StoreSet.NotBuilt("VesselStore.GetOnDemandRescanScheduleVessel"); }
        public void Remove(SearchVessel v, User deletingUser)
        {
            // The deleting user's id is sent along with the vessel id.
            new DeleteVesselReq { DeviceDescriptor = Device }.Do(v.VesselID, deletingUser.ID);
        }
        public IEnumerable<JobType> GetValidJobTypes(ScanVessel v)
        {
            return new CommonStoreSetMembers(StoreSet).GetValidJobTypes(v).ToArray();
        }
        public IEnumerable<SearchVessel> GetFilteredScannedVessels(int? trayTypeID) { throw StoreSet.NotBuilt("VesselStore.GetFilteredScannedVessels"); }
        public ScanPattern GetScanPattern(int vesselID, DateTime sdt)
        {
            var state = WsConvert.To<ScanPatternState>(new GetScanPatternReq { DeviceDescriptor = Device }.Do(vesselID, sdt).Value);
            // A null pattern state gives a null ScanPattern.
            return state == null ? null : ScanPattern.Create(state);
        }
        public VesselArchivalInfo GetVesselArchivalInfo(IEnumerable<int> vesselIds)
        {
            // The ids are collected into an array, so the sequence is enumerated only once here.
            return WsConvert.To<VesselArchivalInfo>(new GetVesselArchivalInfoReq { DeviceDescriptor = Device }.Do(vesselIds.ToArray()).Value);
        }
        public float GetColorFocusOffset(int objectiveID, int cubeID, int cubeColorID)
        {
            using (var req = new GetColorFocusOffsetReq { DeviceDescriptor = Device })
            {
                // Goes through the Web API with the set's current token but with a null retriever,
                // so this call never renews the token and writes nothing back to the set.
                return req.Do<float>(StoreSet.AuthInfo, null, new Solletra.IncuCyte.WebServices.WebApiRequests.GetColorOffsetParms(objectiveID, cubeID, cubeColorID));
            }
        }
    }
}
