using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// The graph/export specification window ("Metrics - ..."): which metric, graph type, scan
    /// times, swells and grouping a graph or an export is made from, for one scan vessel and,
    /// when opened from an analysis job, that job's metrics.
    /// </summary>
    public class GraphSpecificationViewModel : IcViewModelBase
    {
        public const string ReplicateGroupName = "Replicates";

        public IDeepViewDemoApi Api { get; private set; }
        public virtual ScanVessel Vessel { get; protected set; }
        public virtual Job Job { get; protected set; }
        public bool IsPowerUser { get; private set; }

        public virtual GraphType SelectedMetricType { get; set; } = GraphType.TimePlot;
        public virtual bool CanEditMetrics { get; protected set; }
        public virtual bool IsMicroplateVessel { get; protected set; }
        public virtual bool HasHistogramMetrics { get; protected set; }
        public virtual bool HasObjectTraces { get; protected set; }
        public virtual bool IsDoseResponseAvailable { get; protected set; }
        public virtual bool IsProcessingHisto { get; protected set; }
        public virtual bool ViewIsClosing { get; set; }

        public virtual IEnumerable<ITimePlotMetric> TimePlotMetrics { get; protected set; } = new List<ITimePlotMetric>();
        public virtual IEnumerable<IHistogramMetric> HistogramMetrics { get; protected set; } = new List<IHistogramMetric>();
        public virtual IEnumerable<IMetricBase> ObjectTraces { get; protected set; } = new List<IMetricBase>();
        public virtual ITimePlotMetric SelectedTimePlotMetric { get; set; }
        public virtual IHistogramMetric SelectedHistogramMetric { get; set; }
        public virtual ObjectTraceGraph SelectedObjectTrace { get; set; }

        public virtual IEnumerable<ScanDateTime> AvailableScanTimes { get; protected set; } = new List<ScanDateTime>();
        public virtual IEnumerable<ScanDateTime> ScanDateTimeSet { get; set; } = new List<ScanDateTime>();
        public ScanDateTime StartScan { get; private set; }
        public ScanDateTime FirstScan => AvailableScanTimes.FirstOrDefault();

        public virtual ScanPattern ScanPatternOverride { get; set; }
        public virtual IEnumerable<PointF> ScanPatternOverrideImageSites { get; set; }
        public MultiSectorArea AvailableAreaAsIndividualSectors { get; private set; } = new MultiSectorArea();
        public virtual MultiSectorArea SelectedAreaAsIndividualSectors { get; set; } = new MultiSectorArea();

        public virtual bool AutoScaleHistogramSettings { get; set; } = true;
        public virtual int HistogramBin { get; set; } = 100;
        public virtual float HistogramMin { get; set; }
        public virtual float HistogramMax { get; set; } = 100f;

        public virtual bool GroupByNone { get; set; } = true;
        public virtual bool GroupByAll { get; set; }
        public virtual bool GroupByRows { get; set; }
        public virtual bool GroupByColumns { get; set; }
        public virtual bool GroupByReplicates { get; set; }
        public string ReplicateName => ReplicateGroupName;

        /// <summary>Grouping choices in the order the view lists them; replicates only on a plate.</summary>
        public IEnumerable<string> GroupByAvailableOptions
        {
            get
            {
                var options = new List<string> { "None", "All", "Row", "Column" };
                if (IsMicroplateVessel) { options.Add(ReplicateName); }
                return options;
            }
        }

        /// <summary>
        /// Loads the vessel at <paramref name="scanTime"/>, the job behind <paramref name="searchJob"/>
        /// (if any) and its metrics, and the scan times and swells a graph can cover.
        /// </summary>
        public async Task Initialize(IDeepViewDemoApi api, int vesselId, ScanDateTime scanTime, SearchJob searchJob, IWaitService waitService, bool isPowerUser)
        {
            Api = api;
            IsPowerUser = isPowerUser;
            StartScan = scanTime;
            waitService?.ShowIndicator("Loading metrics...");
            try
            {
                var vessel = await Task.Run(() => api.GetScanVessel(vesselId, scanTime));
                Job = searchJob == null ? null : await Task.Run(() => api.GetJob(searchJob.JobID, vessel));
                AvailableScanTimes = await Task.Run(() => api.GetVesselScanTimes(vessel).ToList());
                ScanDateTimeSet = scanTime != null ? new List<ScanDateTime> { scanTime } : new List<ScanDateTime>();

                AvailableAreaAsIndividualSectors = new MultiSectorArea();
                var pattern = vessel.ScanPattern();
                if (pattern != null)
                {
                    foreach (var swell in pattern.Swells) { AvailableAreaAsIndividualSectors.Add(swell); }
                }
                SelectedAreaAsIndividualSectors = new MultiSectorArea();
                IsMicroplateVessel = vessel.VesselType().TypeCode == VesselTypeCategoryCode.Plate;
                LoadMetrics();
                Vessel = vessel;
            }
            finally
            {
                waitService?.HideIndicator();
            }
        }

        /// <summary>Splits the job's metrics by the graph kinds they serve.</summary>
        protected void LoadMetrics()
        {
            var metrics = Job?.ProcDef?.Metrics?.Cast<object>().ToList() ?? new List<object>();
            TimePlotMetrics = metrics.OfType<ITimePlotMetric>().ToList();
            HistogramMetrics = metrics.OfType<IHistogramMetric>().ToList();
            ObjectTraces = metrics.OfType<IMetricBase>().Where(m => !(m is ITimePlotMetric) && !(m is IHistogramMetric)).ToList();
            CanEditMetrics = Job != null;
            HasHistogramMetrics = HistogramMetrics.Any();
            HasObjectTraces = ObjectTraces.Any();
            IsDoseResponseAvailable = IsMicroplateVessel && TimePlotMetrics.Any();
        }
    }
}
