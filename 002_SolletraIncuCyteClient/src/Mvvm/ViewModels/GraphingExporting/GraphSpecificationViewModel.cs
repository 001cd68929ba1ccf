/*
 * Lets the user choose what to graph or export for one scan vessel: metric, graph type, scans,
 * wells and grouping. Initialize loads the vessel, an optional job and its scan times and swells
 * off the calling thread, then LoadMetrics builds a single metric provider from the job's metrics
 * and the whole-vessel metrics and fills the pick lists from it. Every Build method filters that
 * provider by the selected metric's key and the selected scans, and the empty scan set means every
 * scan. OpenGraph and ExportData run CanGraph first, then hand the built data to a new graph
 * window or to the export service. The metric-editing commands change the job's analysis
 * definition and call LoadMetrics again, which resets the selections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.ProcDefMetrics;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders;
using Solletra.Statistics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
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

        /// <summary>
        /// Picks the path OpenGraph and CanGraph take; anything other than histogram or dose
        /// response is handled as a time plot.
        /// </summary>
        public virtual GraphType SelectedMetricType { get; set; } = GraphType.TimePlot;
        public virtual bool CanEditMetrics { get; protected set; }
        public virtual bool IsMicroplateVessel { get; protected set; }
        public virtual bool HasHistogramMetrics { get; protected set; }
        public virtual bool HasObjectTraces { get; protected set; }
        public virtual bool IsDoseResponseAvailable { get; protected set; }
        public virtual bool IsProcessingHisto { get; protected set; }
        public virtual bool ViewIsClosing { get; set; }

        /// <summary>The concentration response page's metric, compound and fit limits; its view hands it over.</summary>
        public DoseResponseGraphSpecViewModel DoseResponseSpec { get; set; }

        public virtual IEnumerable<ITimePlotMetric> TimePlotMetrics { get; protected set; } = new List<ITimePlotMetric>();
        public virtual IEnumerable<IHistogramMetric> HistogramMetrics { get; protected set; } = new List<IHistogramMetric>();
        public virtual IEnumerable<IMetricBase> ObjectTraces { get; protected set; } = new List<IMetricBase>();
        public virtual ITimePlotMetric SelectedTimePlotMetric { get; set; }
        public virtual IHistogramMetric SelectedHistogramMetric { get; set; }
        public virtual ObjectTraceGraph SelectedObjectTrace { get; set; }

        public virtual IEnumerable<ScanDateTime> AvailableScanTimes { get; protected set; } = new List<ScanDateTime>();
        /// <summary>
        /// Build methods treat an empty set as every available scan.
        /// </summary>
        public virtual IEnumerable<ScanDateTime> ScanDateTimeSet { get; set; } = new List<ScanDateTime>();
        public ScanDateTime StartScan { get; private set; }
        /// <summary>
        /// Null when the vessel has no scan times.
        /// </summary>
        public ScanDateTime FirstScan => AvailableScanTimes.FirstOrDefault();

        public virtual ScanPattern ScanPatternOverride { get; set; }
        public virtual IEnumerable<PointF> ScanPatternOverrideImageSites { get; set; }
        /// <summary>
        /// Every swell of the vessel's scan pattern; the vessel graph draws all of these whatever
        /// the selection.
        /// </summary>
        public MultiSectorArea AvailableAreaAsIndividualSectors { get; private set; } = new MultiSectorArea();
        public virtual MultiSectorArea SelectedAreaAsIndividualSectors { get; set; } = new MultiSectorArea();

        /// <summary>
        /// While this is true the min, max and bin settings below are ignored and the histogram's
        /// default binning is used.
        /// </summary>
        public virtual bool AutoScaleHistogramSettings { get; set; } = true;
        public virtual int HistogramBin { get; set; } = 100;
        public virtual float HistogramMin { get; set; }
        public virtual float HistogramMax { get; set; } = 100f;

        /// <summary>
        /// Only GroupBy reads these flags, and it never reads GroupByNone; when no other flag is
        /// set the grouping is None.
        /// </summary>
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
            // Stored before any await so that state is in place even if loading fails.
            IsPowerUser = isPowerUser;
            StartScan = scanTime;
            // The finally block hides the indicator even when a load throws.
            waitService?.ShowIndicator("Loading metrics...");
            try
            {
                // Each API call runs on the thread pool and is awaited in turn, because the job
                // and the scan times both need the loaded vessel.
                var vessel = await Task.Run(() => api.GetScanVessel(vesselId, scanTime));
                // No search job leaves Job null, which turns off metric editing and leaves out job
                // metrics.
                Job = searchJob == null ? null : await Task.Run(() => api.GetJob(searchJob.JobID, vessel));
                AvailableScanTimes = await Task.Run(() => api.GetVesselScanTimes(vessel).ToList());
                // The selection starts as just the opening scan; a null scan time gives an empty
                // set, which the builders read as every scan.
                ScanDateTimeSet = scanTime != null ? new List<ScanDateTime> { scanTime } : new List<ScanDateTime>();

                // Rebuilt rather than added to, so a second Initialize does not keep swells from
                // an earlier vessel.
                AvailableAreaAsIndividualSectors = new MultiSectorArea();
                var pattern = vessel.ScanPattern();
                if (pattern != null)
                {
                    foreach (var swell in pattern.Swells) { AvailableAreaAsIndividualSectors.Add(swell); }
                }
                // The well selection starts empty, so time plots and histograms fail CanGraph
                // until the user picks wells.
                SelectedAreaAsIndividualSectors = new MultiSectorArea();
                // Must be set before LoadMetrics, because dose-response availability and the
                // replicate grouping option both read it.
                IsMicroplateVessel = vessel.VesselType().TypeCode == VesselTypeCategoryCode.Plate;
                // The metric lists' handlers in the view read the vessel, so it comes first.
                Vessel = vessel;
                LoadMetrics(vessel);
            }
            finally
            {
                waitService?.HideIndicator();
            }
        }

        /// <summary>
        /// Reads the metrics of the job (custom and fundamental) and of the vessel itself; the
        /// lists offer each metric once, the graphs take it at every selected scan.
        /// </summary>
        protected void LoadMetrics(ScanVessel vessel)
        {
            // Needs Api, so this only works after Initialize has stored it.
            var exportApi = Api.GraphExportApi();
            // Cached because every Build method and the metric dialogs pass these preferences on.
            _userPrefs = exportApi.UserPrefs();
            var jobMetrics = Job?.CreateMetricProvider(_userPrefs);
            // A vessel without a scan pattern is treated as having one image per well.
            var imagesPerWell = vessel.ScanPattern()?.ImagesPerSwell ?? 1;
            // Rebuilt on every load, so metrics that were deleted, edited or created show up in
            // the lists and in later builds.
            _metrics = new BakedDownMetricProvider(new CombinedMetricSource(jobMetrics, new WholeVesselMetricSource(exportApi, vessel.ID(), imagesPerWell)));

            // The provider yields a metric once per scan; grouping by key and keeping the first
            // leaves one entry per metric. Histogram metrics are keyed on their text alone.
            TimePlotMetrics = _metrics.GetTimePlotMetrics().GroupBy(MetricKey).Select(g => g.First()).ToList();
            HistogramMetrics = _metrics.GetHistogramMetrics().GroupBy(m => m.Text).Select(g => g.First()).ToList();
            // Object traces exist only for spontaneous synaptic activity acquisitions, and then
            // reuse the time plot list.
            ObjectTraces = vessel.AcquisitionType().TypeCode == Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionTypeCode.SpontaneousSynapticActivity
                ? TimePlotMetrics.Cast<IMetricBase>().ToList() : new List<IMetricBase>();
            CanEditMetrics = Job != null;
            HasHistogramMetrics = HistogramMetrics.Any();
            HasObjectTraces = ObjectTraces.Any();
            // Concentration response needs a plate and at least one time plot metric.
            IsDoseResponseAvailable = IsMicroplateVessel && TimePlotMetrics.Any();
            // Skipped until the view has handed over its concentration-response page.
            if (DoseResponseSpec != null)
            {
                var mapRef = vessel.Documentation()?.MapRef;
                // The plate map is loaded on demand when the reference has an ID but no map yet.
                if (mapRef != null && mapRef.Map == null && mapRef.ID.HasValue) mapRef.Load(Api.PlateMapServices().GetPlateMap);
                var map = mapRef?.Map;
                DoseResponseSpec.Metrics = TimePlotMetrics.ToList();
                // With no plate map there are no compound groups, so the concentration-response
                // page has nothing to select and CanGraph refuses it.
                DoseResponseSpec.CompoundGroups = map == null ? new List<CompoundGroup>()
                    : CompoundGroup.GetCompoundGroupsFromReplicates(map.Replicates.ToList(), vessel.VesselType().ValidSwells.ToList());
                DoseResponseSpec.SelectedMetric = DoseResponseSpec.Metrics.FirstOrDefault();
                DoseResponseSpec.SelectedCompoundGroup = DoseResponseSpec.CompoundGroups.FirstOrDefault();
            }
            // Selections go back to the first entry after every reload, including after a delete
            // or an edit.
            SelectedTimePlotMetric = TimePlotMetrics.FirstOrDefault();
            SelectedHistogramMetric = HistogramMetrics.FirstOrDefault();
        }

        /// <summary>
        /// Null until LoadMetrics runs; every Build method and OpenVesselGraph query it.
        /// </summary>
        private IMetricProvider _metrics;

        /// <summary>A time plot metric is told apart by its group and its text, as the metric tree shows it.</summary>
        private static string MetricKey(ITimePlotMetric m) => m.Group?.GroupName + "\n" + m.Text;
        private IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// Checked in order All, Rows, Columns, Replicates, so if both GroupByRows and
        /// GroupByColumns are set the result is Rows.
        /// </summary>
        public RegionGroup GroupBy =>
            GroupByAll ? RegionGroup.All : GroupByRows ? RegionGroup.Rows : GroupByColumns ? RegionGroup.Columns :
            GroupByReplicates ? RegionGroup.Replicates : RegionGroup.None;

        /// <summary>The series a time plot draws: one per selected well, or one per group.</summary>
        private List<VesselAreaFilter> TraceAreas()
        {
            var area = SelectedAreaAsIndividualSectors;
            switch (GroupBy)
            {
                // All selected wells form a single series.
                case RegionGroup.All: return new List<VesselAreaFilter> { area };
                case RegionGroup.Rows: return area.GroupByRow().Cast<VesselAreaFilter>().ToList();
                case RegionGroup.Columns: return area.GroupByColumn().Cast<VesselAreaFilter>().ToList();
                case RegionGroup.Replicates:
                    // Without a plate map, an empty replicate list is passed to the grouping.
                    var replicates = Vessel.Documentation()?.MapRef?.Map?.Replicates?.ToList() ?? new List<Solletra.IncuCyte.Models.Domain.PlateMaps.Replicate>();
                    return area.GroupByReplicates(replicates).Cast<VesselAreaFilter>().ToList();
                // With no grouping, each selected well is its own series.
                default: return area.SectorAreas.Cast<VesselAreaFilter>().ToList();
            }
        }

        private bool CanGraph()
        {
            // Concentration response takes its wells from the compound group, so it skips the well
            // check below.
            if (SelectedMetricType == GraphType.DoseResponse)
            {
                if (DoseResponseSpec?.SelectedMetric != null && DoseResponseSpec.SelectedCompoundGroup != null) return true;
                GeneralMessageService.ShowError(null, "Select a metric and a compound to graph.", "Graph");
                return false;
            }
            if (SelectedAreaAsIndividualSectors == null || SelectedAreaAsIndividualSectors.Sectors.Count == 0)
            {
                GeneralMessageService.ShowError(null, "Select at least one well to graph.", "Graph");
                return false;
            }
            // A histogram needs a histogram metric; every other type needs a time plot metric.
            if (SelectedMetricType == GraphType.Histogram ? SelectedHistogramMetric == null : SelectedTimePlotMetric == null)
            {
                GeneralMessageService.ShowError(null, "Select a metric to graph.", "Graph");
                return false;
            }
            return true;
        }

        /// <summary>
        /// One table per series, one row per selected scan: the wells' mean or median with their
        /// spread and count, and the per-image values behind them.
        /// </summary>
        public TimePlotGraphData BuildTimePlot()
        {
            // Expects CanGraph to have passed, so a time plot metric and wells are selected.
            var name = SelectedTimePlotMetric.Text;
            var key = MetricKey(SelectedTimePlotMetric);
            var scans = new HashSet<ScanDateTime>(ScanDateTimeSet ?? Enumerable.Empty<ScanDateTime>());
            // Ordered by scan time so rows ascend and the first metric is the earliest scan, which
            // AbsoluteStart uses.
            var metrics = _metrics.GetTimePlotMetrics().Where(m => MetricKey(m) == key && (scans.Count == 0 || scans.Contains(m.ScanDateTime)))
                .OrderBy(m => m.ScanDateTime).ToList();
            var tables = new GraphTableCollection { Title = name, SubTitle = Vessel.Description() };
            var sessionType = Api.GraphExportApi().SessionType();
            var descriptor = Api.GraphExportApi().SessionDescriptor();
            var jobRef = Job == null ? null : new JobReference(Job.ID, Job.JobType.TypeCode);
            foreach (var area in TraceAreas())
            {
                var table = new GraphTable
                {
                    TableName = area.Name,
                    SessionType = sessionType,
                    SessionDescriptor = descriptor,
                    VesselID = Vessel.ID(),
                    JobRef = jobRef,
                    Area = (area as SingleSectorArea)?.Swell,
                    IsGrouped = GroupBy != RegionGroup.None,
                    HasStandardDeviation = GroupBy != RegionGroup.None,
                    // Elapsed hours and days count from the first scan graphed.
                    AbsoluteStart = metrics.Select(m => m.ScanDateTime.ToDateTime()).DefaultIfEmpty(DateTime.MinValue).First(),
                };
                foreach (var metric in metrics)
                {
                    // Values come per well in the area, with no outlier removal and a cancel
                    // callback that never cancels.
                    var parts = metric.GetIndividualValuesForGraphing(area, OutlierRemovalMethod.None, () => false).ToList();
                    // NaN wells are dropped, so mean, median and count describe only real values.
                    var wells = parts.Select(c => c.Value).Where(v => !float.IsNaN(v)).ToList();
                    // Per-image values from every well that has them, kept unfiltered for
                    // SampleValues.
                    var images = parts.Where(c => c.IndividualValues != null).SelectMany(c => c.IndividualValues).ToList();
                    // Missing and NaN image values are dropped before the per-image statistics.
                    var imageValues = images.Where(v => v.HasValue && !float.IsNaN(v.Value)).Select(v => v.Value).ToList();
                    // No usable wells gives NaN for mean and median, not an exception.
                    var mean = wells.Count > 0 ? wells.Average() : float.NaN;
                    var median = Median(wells);
                    var row = table.NewRow();
                    row["Scan"] = metric.ScanDateTime.ToDateTime();
                    // The plotted value is the mean; the median is stored beside it.
                    row["Value"] = mean;
                    row["MeanValue"] = mean;
                    row["MedianValue"] = median;
                    row["StandardDeviationPerWell"] = StdDev(wells);
                    row["SampleCountPerWell"] = wells.Count;
                    // Standard error is SD/√n; for wells 2 and 4 the SD is √2 ≈ 1.414 and the SE
                    // is 1.414/√2 = 1.0. A single well gives NaN, because StdDev needs two.
                    row["StandardErrorPerWell"] = wells.Count > 0 ? StdDev(wells) / Math.Sqrt(wells.Count) : double.NaN;
                    row["StandardDeviationPerImage"] = StdDev(imageValues);
                    row["SampleCountPerImage"] = imageValues.Count;
                    row["StandardErrorPerImage"] = imageValues.Count > 0 ? StdDev(imageValues) / Math.Sqrt(imageValues.Count) : double.NaN;
                    // The unfiltered image list, including missing and NaN entries.
                    row["SampleValues"] = images;
                    table.Rows.Add(row);
                }
                tables.Add(table);
            }
            tables.SetAbsoluteStartTime();
            // The series as read, which a saved graph keeps beside the processed ones.
            tables.RawTables = new GraphTableCollection(tables) { Title = tables.Title, SubTitle = tables.SubTitle };
            // Every graph gets fresh customization data and a new identifier.
            var support = new GraphSupportData(_userPrefs, Api.GraphExportApi().User(), new GraphCustomizationData(), Guid.NewGuid(),
                Vessel, Job, GroupBy, SelectedTimePlotMetric);
            return new TimePlotGraphData(tables, SelectedTimePlotMetric, false, support);
        }

        /// <summary>The selected histogram metric at the first selected scan, over the selected wells.</summary>
        public HistogramGraphData BuildHistogram()
        {
            // Uses the first selected scan, or the opening scan when the set is null or empty.
            var scan = ScanDateTimeSet?.FirstOrDefault() ?? StartScan;
            // Looks for the same-text metric at that scan; if none matches, it falls back to the
            // selected metric itself.
            var metric = _metrics.GetHistogramMetrics().FirstOrDefault(m => m.Text == SelectedHistogramMetric.Text && m.ScanDateTime.Equals(scan))
                         ?? SelectedHistogramMetric;
            var spec = new AreaHistogramSpec(metric, SelectedAreaAsIndividualSectors, SelectedAreaAsIndividualSectors.Name);
            // Auto-scaling uses the spec's own default binning; otherwise the user's min, max and
            // bin count.
            var binning = AutoScaleHistogramSettings ? spec.DefaultSpec : new Solletra.Graphing.HistogramSpec(HistogramMin, HistogramMax, HistogramBin);
            var histogram = spec.GetHistogram(binning, _userPrefs);
            var support = new GraphSupportData(_userPrefs, Api.GraphExportApi().User(), new GraphCustomizationData(), Guid.NewGuid(),
                Vessel, Job, GroupBy, metric);
            return new HistogramGraphData(histogram, metric.ScanDateTime.ToDateTime(), metric, spec, support);
        }

        /// <summary>
        /// The selected compound's concentration response at each selected scan (the page selects
        /// one): every well of its group with the compound's concentration there (plate map) and
        /// the metric's well value.
        /// </summary>
        public List<DoseResponseDataSource> BuildDoseResponse()
        {
            // Expects a compound group and a metric to be selected and the vessel's plate map to
            // be loaded, which LoadMetrics ensures before any compound group exists.
            var spec = DoseResponseSpec;
            var group = spec.SelectedCompoundGroup;
            var key = MetricKey(spec.SelectedMetric);
            var map = Vessel.Documentation().MapRef.Map;
            var scans = new HashSet<ScanDateTime>(ScanDateTimeSet ?? Enumerable.Empty<ScanDateTime>());
            // Same filter and order as the time plot, so one source is made per selected scan in
            // time order.
            var metrics = _metrics.GetTimePlotMetrics().Where(m => MetricKey(m) == key && (scans.Count == 0 || scans.Contains(m.ScanDateTime)))
                .OrderBy(m => m.ScanDateTime).ToList();
            // The earliest scan is every source's FirstScanTime and the origin for its relative
            // time stamp.
            var first = metrics.Select(m => m.ScanDateTime.ToDateTime()).DefaultIfEmpty(DateTime.MinValue).First();
            var sources = new List<DoseResponseDataSource>();
            foreach (var metric in metrics)
            {
                var source = new DoseResponseDataSource
                {
                    VesselName = Vessel.Documentation()?.Label,
                    VesselID = Vessel.ID(),
                    SessionTypeID = Api.GraphExportApi().SessionType().TypeCode,
                    SessionDescriptor = Api.GraphExportApi().SessionDescriptor(),
                    AnalysisID = Job?.ID ?? 0,
                    AnalysisTypeID = Job?.JobType.TypeCode ?? default(JobTypeCode),
                    FirstScanTime = first,
                    ScanTime = metric.ScanDateTime.ToDateTime(),
                    RelativeTimeStamp = GraphTable.ToHours(metric.ScanDateTime.ToDateTime(), first) + "h",
                    CompoundReplicateName = group.ToString(),
                    MetricName = spec.SelectedMetric.Text,
                    TopPlateauMin = spec.TopMinValue ?? double.NegativeInfinity,
                    TopPlateauMax = spec.TopMaxValue ?? double.PositiveInfinity,
                    BottomPlateauMin = spec.BottomMinValue ?? double.NegativeInfinity,
                    BottomPlateauMax = spec.BottomMaxValue ?? double.PositiveInfinity,
                    SlopeMin = spec.SlopeMinValue ?? double.NegativeInfinity,
                    SlopeMax = spec.SlopeMaxValue ?? double.PositiveInfinity,
                };
                foreach (var swell in group.Swells)
                {
                    // A well's compound is matched by display name against the group's compound
                    // name.
                    var compound = map.GetCompounds(swell).FirstOrDefault(c => c.Compound.DisplayName == group.CompoundName);
                    var values = metric.GetIndividualValuesForGraphing(new SingleSectorArea(swell), OutlierRemovalMethod.None, () => false)
                        .Select(c => c.Value).Where(v => !float.IsNaN(v)).ToList();
                    // Wells that lack the compound or any finite value are left out of the fit.
                    if (compound == null || values.Count == 0) continue;
                    // Units come from the matched well and are overwritten by each later one.
                    source.SelectedCompoundUnits = compound.ConcentrationUnits;
                    // One point per well: the compound's concentration there and the mean of the
                    // well's finite values.
                    source.WellValues.Add(new DoseResponseDataSource.WellValue(swell, compound.Concentration, values.Average()));
                }
                // Calculate fits the source, and its result is what gets added.
                sources.Add(source.Calculate());
            }
            return sources;
        }

        /// <summary>The selected compound's concentration response at the selected scan, with its fit and EC50.</summary>
        private void OpenDoseResponseGraph()
        {
            var sources = BuildDoseResponse();
            // The callback fills the new view model before its Initialize runs, so Initialize
            // finds the source list and draws the concentration-response graph.
            WindowingService.Show<DoseResponseGraphViewModel>(null, "GraphingExporting.DoseResponseGraph", DoseResponseSpec.SelectedCompoundGroup + " - " + DoseResponseSpec.SelectedMetric.Text, this, null, vm =>
            {
                vm.DataSourceList = sources;
                vm.Api = Api;
                vm.UserPreferences = _userPrefs;
                vm.User = Api.GraphExportApi().User();
                vm.Vessel = Vessel;
                vm.Metric = DoseResponseSpec.SelectedMetric;
                vm.Initialize();
            });
        }

        private static float Median(List<float> values)
        {
            // Example: [3,1,2] sorts to [1,2,3] and gives 2; [4,1,3,2] sorts to [1,2,3,4] and
            // gives (2+3)/2 = 2.5; an empty list gives NaN.
            if (values.Count == 0) return float.NaN;
            var sorted = values.OrderBy(v => v).ToList();
            var mid = sorted.Count / 2;
            return sorted.Count % 2 == 1 ? sorted[mid] : (sorted[mid - 1] + sorted[mid]) / 2f;
        }

        private static double StdDev(List<float> values)
        {
            // Sample standard deviation with n−1: [2,4] has mean 3 and squared deviations summing
            // to 2, so √(2/1) ≈ 1.414. Fewer than two values gives NaN.
            if (values.Count < 2) return double.NaN;
            var mean = values.Average();
            return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / (values.Count - 1));
        }

        public void OpenGraph()
        {
            // Validation comes first, so no builder runs with a missing metric, compound or well
            // selection.
            if (!CanGraph()) return;
            if (SelectedMetricType == GraphType.DoseResponse)
            {
                OpenDoseResponseGraph();
            }
            else if (SelectedMetricType == GraphType.Histogram)
            {
                var histogram = BuildHistogram();
                WindowingService.Show<GraphViewModel>(null, "GraphingExporting.Graph", histogram.GraphTitle, this, null, vm => { vm.Api = Api; vm.Initialize(histogram); });
            }
            else
            {
                var timePlot = BuildTimePlot();
                WindowingService.Show<GraphViewModel>(null, "GraphingExporting.Graph", timePlot.GraphTitle, this, null, vm => { vm.Api = Api; vm.Initialize(timePlot); });
            }
        }

        public void ExportData()
        {
            if (!CanGraph()) return;
            // Looks in this view model's services first, then in the default container; if neither
            // has one, nothing is exported.
            var exportService = this.GetService<IGraphExportService>() ?? DevExpress.Mvvm.ServiceContainer.Default.GetService<IGraphExportService>();
            if (exportService == null) return;
            if (SelectedMetricType == GraphType.Histogram)
            {
                exportService.ExportHistogramData(BuildHistogram());
            }
            else
            {
                // Time plot exports always use standard deviation per well as the error.
                exportService.ExportTimePlotData(BuildTimePlot(), ErrorValue.StandardDeviation, ErrorCalculationType.PerWell);
            }
        }

        /// <summary>A small trace per well of the selected metric, laid out as the plate.</summary>
        public void OpenVesselGraph()
        {
            // Does not go through CanGraph: it needs only a time plot metric and ignores the well
            // selection.
            if (SelectedTimePlotMetric == null) return;
            var name = SelectedTimePlotMetric.Text;
            var key = MetricKey(SelectedTimePlotMetric);
            var scans = new HashSet<ScanDateTime>(ScanDateTimeSet ?? Enumerable.Empty<ScanDateTime>());
            // Left unordered, because each value is stored by its scan time in a dictionary.
            var metrics = _metrics.GetTimePlotMetrics().Where(m => MetricKey(m) == key && (scans.Count == 0 || scans.Contains(m.ScanDateTime))).ToList();
            var swells = Vessel.VesselType().ValidSwells.ToList();
            // The grid size is the highest zero-based row and column plus one; a vessel with no
            // valid swells gives a 1×1 grid.
            var rows = swells.Select(w => w.RowZeroBased).DefaultIfEmpty(0).Max() + 1;
            var columns = swells.Select(w => w.ColumnZeroBased).DefaultIfEmpty(0).Max() + 1;
            var data = new MiniTraceData[rows * columns];
            // The grid draws every cell: a well with no scan gets an empty trace.
            for (int i = 0; i < data.Length; i++) data[i].Values = new Dictionary<DateTime, double>();
            // Every swell in the scan pattern gets a trace, not only the selected ones.
            foreach (var swell in AvailableAreaAsIndividualSectors.Sectors)
            {
                var well = new SingleSectorArea(swell);
                var values = new Dictionary<DateTime, double>();
                foreach (var metric in metrics)
                {
                    var parts = metric.GetIndividualValuesForGraphing(well, OutlierRemovalMethod.None, () => false).Select(c => c.Value).Where(v => !float.IsNaN(v)).ToList();
                    // Scans where the well has no finite value are left out of its trace.
                    if (parts.Count > 0) values[metric.ScanDateTime.ToDateTime()] = parts.Average();
                }
                // Cells are row-major: with 12 columns, row 1 column 2 lands at 1×12+2 = 14.
                data[swell.RowZeroBased * columns + swell.ColumnZeroBased] = new MiniTraceData { Values = values };
            }
            var grid = new VesselGraphData(columns, rows, data, new List<string> { name, Vessel.Description() }, _userPrefs);
            WindowingService.Show<VesselGraphViewModel>(null, "GraphingExporting.VesselGraph", name, this, null, vm => vm.Initialize(grid, new VesselGraphAxis()));
        }

        /// <summary>Removes the selected custom metric from the job's analysis definition.</summary>
        public async Task DeleteMetric()
        {
            // Only the two custom-metric wrappers carry a custom metric; a fundamental metric
            // gives null and nothing is deleted.
            var custom = (SelectedTimePlotMetric as DelegateJobTimePlotMetric)?.CustomMetric ?? (SelectedTimePlotMetric as LegacyTimePlotMetric)?.CustomMetric;
            if (custom == null || Job == null) return;
            // The server delete finishes before the local definition drops the metric and the
            // lists reload, which resets the selection to the first metric.
            await Api.GraphExportApi().DeleteProcDefMetric(custom.ID);
            Job.ProcDef.UpdateMetricsLocal(Job.ProcDef.Metrics.Where(m => m.ID != custom.ID));
            LoadMetrics(Vessel);
        }

        /// <summary>Opens the job's metrics for editing; the metric lists reload when they were saved.</summary>
        public void EditMetric()
        {
            if (Job?.ProcDef == null) return;
            var provider = Job.CreateCustomMetricProvider(_userPrefs);
            // Runs as a modal dialog, so the result is known once it returns.
            var result = WindowingService.ShowDialog<EditMetricsViewModel>(null, "GraphingExporting.Metrics.EditMetrics", "Edit Metrics", this, null,
                vm => vm.InitializeForJobProcDef(Api.GraphExportApi(), provider, Api, Vessel.ID(), Job));
            if (result == MessageResult.OK) LoadMetrics(Vessel);
        }

        /// <summary>Adds a custom metric to the job's analysis definition and stores it at once.</summary>
        public void CreateCustomMetric()
        {
            if (Job?.ProcDef == null) return;
            CreateCustomMetricViewModel dialog = null;
            // The dialog view model is captured in the callback so its new metric can be read
            // after the dialog closes.
            var result = WindowingService.ShowDialog<CreateCustomMetricViewModel>(null, "GraphingExporting.Metrics.CreateCustomMetric", "Create Metric", this, null,
                vm => { dialog = vm; vm.Initialize(Job.CreateCustomMetricProvider(_userPrefs), Job, null); });
            if (result != MessageResult.OK || dialog?.Metric == null) return;
            // The definition is saved with the new metric added, through the API's save callback.
            Job.ProcDef.SaveMetrics(Job.ProcDef.Metrics.Concat(new[] { dialog.Metric }), Api.GraphExportApi().SaveProcDefMetrics);
            LoadMetrics(Vessel);
            // Called after the reload, so the new metric is already in the lists when the view is
            // told.
            this.GetService<IGraphSpecificationViewService>()?.OnCustomMetricSaved(dialog.Metric);
        }

        /// <summary>Applies this job's analysis definition metrics to other definitions.</summary>
        public void SaveMetricsToDefinition()
        {
            if (Job?.ProcDef == null) return;
            // Looks in this view model's services first, then in the default container; with
            // neither, nothing happens.
            var service = this.GetService<IProcDefMetricService>() ?? DevExpress.Mvvm.ServiceContainer.Default.GetService<IProcDefMetricService>();
            service?.ApplyMetricsToOther(null, Api.ApplyMetricsToProcDefApi(), Job.ProcDef);
        }
    }
}
