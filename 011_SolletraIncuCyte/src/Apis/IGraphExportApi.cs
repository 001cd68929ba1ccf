/*
 * Backs graph export with vessel metrics, scan patterns keyed by scan time, image mark metrics and
 * groups, custom plot groups, SSA traces and mean intensities, and proc def metrics. Proc def
 * metrics can be read and changed both synchronously and as tasks.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Apis
{
    public interface IGraphExportApi
    {
        MetricList GetVesselMetrics(int vesselId);
        /// <summary>
        /// Returns a scan pattern per scan time between start and end. Because the result is a
        /// dictionary, each scan time appears at most once.
        /// </summary>
        Dictionary<ScanDateTime, ScanPattern> ScanVesselScanPatternsByScanTime(int vesselID, ScanDateTime start, ScanDateTime end);
        IPlateMapServices PlateMapServices();
        IVesselViewApi VesselViewApi();
        IEditMetricsApi EditMetricsApi();
        User User();
        string SessionDescriptor();
        SessionType SessionType();
        /// <summary>
        /// Takes the scan time as a System.DateTime, while most other members here use
        /// ScanDateTime.
        /// </summary>
        ImageMarkMetricState GetVesselImageMarkMetrics(int groupId, int vesselId, System.DateTime dt);
        int CreateCustomPlotGroup(CustomPlotGroup group);
        /// <summary>
        /// The vessel type's row and column counts are passed as bytes, so no count above 255 can
        /// be expressed.
        /// </summary>
        IEnumerable<CustomPlotGroup> GetCustomPlotGroups(byte vesselTypeRowCount, byte vesselTypeColumnCount);
        void DeleteCustomPlotGroup(int customPlotGroupID);
        IEnumerable<VesselImageMarkGroup> GetImageMarkMetricGroups(int vesselID);
        IEnumerable<System.DateTime> VesselScanTimes(int id);
        Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime VesselFirstScannedAt(ScanVessel vessel);
        Dictionary<SwellSitePair, List<ISsaObject>> GetSsaAllTraces(ImageStackIdentifier id);
        Dictionary<SwellSitePair, ISsaMetrics> GetSsaMeanIntensities(int jobID, ScanDateTime sdt, SwellList swells);
        Task<List<ProcDefMetric>> GetAllProcDefMetrics(int procDefID);
        /// <summary>
        /// IApplyMetricsToProcDefApi declares the same method with the same signature.
        /// </summary>
        IEnumerable<ProcDefMetric> SaveProcDefMetrics(int procDefID, IEnumerable<ProcDefMetric> vals);
        Task<int> SaveProcDefMetric(int procDefID, ProcDefMetric val);
        Task DeleteProcDefMetric(int procDefMetricID);
        IncuCyteUserPreferences UserPrefs();
        bool IsSolletraOwnedDevice();
        Job GetJob(int id, ScanVessel vessel);
    }
}
