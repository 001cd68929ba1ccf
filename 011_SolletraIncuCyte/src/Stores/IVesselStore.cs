/*
 * Declares vessel queries and updates, keyed mostly by integer vessel ID: scan times, scan
 * vessels, search vessels, metrics, scan patterns, documentation, removal and archival info. Five
 * members return Tasks, and the rest are synchronous.
 */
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
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores
{
    public interface IVesselStore
    {
        /// <summary>
        /// The int overload returns plain DateTime values, while the ScanVessel overload below
        /// returns ScanDateTime.
        /// </summary>
        IEnumerable<DateTime> GetVesselScanTimes(int vesselID);
        IEnumerable<ScanDateTime> GetVesselScanTimes(ScanVessel v);
        ScanDateTime GetFirstScannedAt(int vesselID);
        /// <summary>
        /// Three overloads select a scan vessel either by ScanDateTime or by a scan index, and this
        /// first one takes a permission level in place of a bool flag.
        /// </summary>
        ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, UserPermissionLevel pl);
        ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, bool getDiagnosticScanVesselMetrics);
        ScanVessel GetScanVessel(int vesselID, int scanIndex0, bool includeDiagnosticMetrics);
        /// <summary>
        /// Takes both the change and a baseline state, and returns a VesselDocumentationState
        /// rather than void.
        /// </summary>
        VesselDocumentationState UpdateDocumentation(VesselDocumentation update, VesselDocumentationState updateBaseline);
        SearchVessel GetSearchVessel(int vesselID);
        VesselDataRow GetVesselRow(int vesselID);
        TimeRangeScanPatternSet GetScannedScanPatterns(int vesselID);
        void SaveUnmix(ScanVessel v);
        MetricList GetVesselMetrics(int vesselID, UserPermissionLevel pl);
        IEnumerable<SearchVessel> GetAllSearchVessels();
        OnDemandRescanScheduleVessel GetOnDemandRescanScheduleVessel(SearchVessel v);
        void Remove(SearchVessel v, User deletingUser);
        IEnumerable<JobType> GetValidJobTypes(ScanVessel v);
        /// <summary>
        /// trayTypeID is nullable, so null is a legal argument here.
        /// </summary>
        IEnumerable<SearchVessel> GetFilteredScannedVessels(int? trayTypeID);
        Task<VesselSearchState> GetAllSearchVesselsWithLastScan();
        Task<VesselJobSearchState> GetAllSearchVesselJobsWithLastScan();
        Task<VesselJobSearchState> GetAllSearchVesselJobs();
        Task<IEnumerable<SearchVessel>> GetAllRestorableVessels(OpticsConfigState opticsConfig);
        Task<CopyFromCurrentScheduleInfo> GetCopyFromCurrentScheduleInfo(int repeatingScheduleId);
        /// <summary>
        /// Takes a DateTime, not a ScanDateTime like the GetScanVessel overloads.
        /// </summary>
        ScanPattern GetScanPattern(int vesselID, DateTime sdt);
        VesselArchivalInfo GetVesselArchivalInfo(IEnumerable<int> vesselIds);
        float GetColorFocusOffset(int objectiveID, int cubeID, int cubeColorID);
    }
}
