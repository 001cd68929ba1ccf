/*
 * Presents one graph window's content. Initialize takes either a time plot or a histogram and
 * clears the other, then copies its support data, title and single-scan flag. ShowGraph then has
 * the graph view service build the chart and tells the menus to re-read their state. Error and
 * histogram settings reload only the chart data, and only once a graph is present. Table lookup,
 * drag-and-drop text and saving walk AllTimePlots: the main time plot first, then any combined
 * graphs. SaveGraph reuses the path from the last successful SaveGraphAs. WriteGraphFile writes
 * either a histogram file or a Graphs element holding each time plot with its vessel, followed by
 * the chart customizations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingSave;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// The time-plot or histogram graph window: holds the graph data, the display settings
    /// the view's menus bind to, and saves, opens, prints and exports the graph.
    /// </summary>
    public class GraphViewModel : GraphViewModelBase
    {
        /// <summary>
        /// Written as the Version attribute of the time-plot file's root element; the histogram
        /// branch writes through SerializeHistogramGraph5 instead.
        /// </summary>
        private const string GraphFileVersion = "5";
        /// <summary>
        /// Path of the last file written by SaveGraphAs. It is null until then, so the first
        /// SaveGraph asks for a path.
        /// </summary>
        private string _savedFilePath;

        public GraphViewModel()
        {
            ErrorValue = ErrorValue.StandardDeviation;
            ErrorType = ErrorCalculationType.PerWell;
            ErrorDirection = ErrorDirection.Both;
            XDisplayUnits = XScaleUnits.Hours;
            HistogramValue = HistogramValue.Count;
        }

        [ServiceProperty(false)]
        public virtual IGraphViewService GraphViewService => this.GetService<IGraphViewService>();

        [ServiceProperty(false)]
        public virtual IGraphSaveService GraphSaveService => this.GetService<IGraphSaveService>();

        [ServiceProperty(false)]
        public virtual IGraphSaveMessageService GraphSaveMessageService => this.GetService<IGraphSaveMessageService>();

        /// <summary>The session's API, when the graph was made from a live session; opens vessels.</summary>
        public Solletra.IncuCyte.Apis.IDeepViewDemoApi Api { get; set; }

        /// <summary>
        /// After either Initialize call exactly one of TimePlot and Histogram is set and the other
        /// is null.
        /// </summary>
        public virtual TimePlotGraphData TimePlot { get; protected set; }
        public virtual HistogramGraphData Histogram { get; protected set; }
        /// <summary>
        /// Graphs shown together with TimePlot. AllTimePlots skips any entry that is TimePlot
        /// itself, so keeping the main plot in this list does not write or export it twice.
        /// </summary>
        public virtual List<TimePlotGraphData> CombinedGraphs { get; } = new List<TimePlotGraphData>();

        public virtual string GraphTitle { get; set; }
        public virtual bool IsGraphOnGraph { get; set; }
        public virtual bool IsPrintMode { get; set; }
        public virtual bool UseLogarithmicYAxis { get; set; }
        public virtual XScaleUnits XDisplayUnits { get; set; }
        public virtual HistogramValue HistogramValue { get; set; }

        public bool IsTimePlot => TimePlot != null;
        public bool IsHistogram => Histogram != null;
        public bool IsRateOfChangeGraph => TimePlot?.IsRateOfChange ?? false;
        public bool CanCombineGraphs => IsTimePlot && !IsRateOfChangeGraph;
        public bool ErrorEnabled => IsTimePlot;
        public bool ErrorDirectionEnabled => IsTimePlot && ErrorValue != ErrorValue.None;
        public bool TimeUnitSelectionEnabled => IsTimePlot && !IsSingleScan;
        /// <summary>
        /// Export(true) builds its data from RawTables, so the raw-export item shows only when
        /// RawTables is non-null.
        /// </summary>
        public bool IsExportRawDataVisible => IsTimePlot && TimePlot.GraphTables.RawTables != null;
        /// <summary>
        /// The caption says Grouped as soon as any table is grouped. For example, one grouped and
        /// two ungrouped tables give "Export Grouped Data".
        /// </summary>
        public string ExportGroupedDataCaption => IsTimePlot && TimePlot.GraphTables.Any(t => t.IsGrouped) ? "Export Grouped Data" : "Export Data";
        public string ExportUngroupedDataCaption => "Export Ungrouped Data";
        /// <summary>
        /// A null anywhere along the chain makes the comparison false, so a missing vessel or scan
        /// pattern counts as a single image.
        /// </summary>
        public bool MultipleImagesPerWell => SupportData?.Vessel?.ScanVessel?.ScanPattern()?.ImagesPerSwell > 1;
        public string ImagableAreaName => IsMicroplate ? "Well" : "Vessel";
        /// <summary>
        /// Earliest absolute start among the main time plot's tables, ignoring combined graphs. It
        /// is DateTime.MinValue for a histogram or a time plot with no tables.
        /// </summary>
        public DateTime StartTime => TimePlot?.GraphTables.Select(t => t.AbsoluteStart).DefaultIfEmpty(DateTime.MinValue).Min() ?? DateTime.MinValue;

        public override bool SupportsErrorBars => IsTimePlot;
        public override bool SupportsSeriesGroupings => IsGraphOnGraph;
        public override bool SupportsArgumentRangeModifications => IsTimePlot;

        private bool IsMicroplate => SupportData?.Vessel?.VesselType?.TypeCode == Solletra.IncuCyte.Models.Domain.VesselWares.VesselTypeCategoryCode.Plate;

        public void Initialize(TimePlotGraphData timePlot)
        {
            // The throw happens before anything is assigned, so a null argument leaves the current
            // graph in place.
            TimePlot = timePlot ?? throw new ArgumentNullException(nameof(timePlot));
            Histogram = null;
            SupportData = timePlot.SupportData;
            // Exactly one selected scan turns TimeUnitSelectionEnabled off.
            IsSingleScan = timePlot.GraphTables.SelectedScans.Count == 1;
            GraphTitle = timePlot.GraphTitle;
            ShowGraph();
        }

        public void Initialize(HistogramGraphData histogram)
        {
            // A histogram's x axis holds the metric's values, not time: no time units to convert.
            XDisplayUnits = XScaleUnits.Unknown;
            Histogram = histogram ?? throw new ArgumentNullException(nameof(histogram));
            TimePlot = null;
            SupportData = histogram.SupportData;
            // A histogram always counts as a single scan, which also keeps time-unit selection
            // off.
            IsSingleScan = true;
            GraphTitle = histogram.GraphTitle;
            ShowGraph();
        }

        private void ShowGraph()
        {
            // The chart is set up before its data is loaded. Both calls are skipped when no graph
            // view service is attached.
            GraphViewService?.InitializeChart();
            GraphViewService?.InitializeChartData();
            // The menus bound to what the graph is (time plot or histogram, one scan or more) read it again.
            RaisePropertiesChanged(nameof(IsTimePlot), nameof(IsHistogram), nameof(ErrorEnabled), nameof(ErrorDirectionEnabled), nameof(SupportsErrorBars),
                nameof(TimeUnitSelectionEnabled), nameof(CanCombineGraphs), nameof(IsExportRawDataVisible), nameof(ExportGroupedDataCaption));
            // The view reads its menus' state and the time plot's x units from the chart it has just drawn.
            this.GetService<Solletra.Mvvm.Services.IViewService>()?.Activate();
        }

        /// <summary>
        /// Each setting reloads only the chart data, not the chart itself.
        /// </summary>
        protected void OnErrorValueChanged() => RedrawChartData();
        protected void OnErrorTypeChanged() => RedrawChartData();
        protected void OnErrorDirectionChanged() => RedrawChartData();
        protected void OnHistogramValueChanged() => RedrawChartData();

        // A setting the view's menus set while it binds, before the graph is given, has nothing to redraw yet.
        private void RedrawChartData()
        {
            if (IsTimePlot || IsHistogram)
                GraphViewService?.InitializeChartData();
        }

        public GraphTable FindGraphTableByName(string tableName)
        {
            // Returns the first table, across the main plot and the combined graphs, whose name
            // matches exactly, or null when none does. With duplicate names the main plot's table
            // wins.
            return AllTimePlots().SelectMany(p => p.GraphTables).FirstOrDefault(t => t.TableName == tableName);
        }

        private IEnumerable<TimePlotGraphData> AllTimePlots()
        {
            // The main plot comes first, then the combined graphs in list order.
            if (TimePlot != null) yield return TimePlot;
            foreach (var g in CombinedGraphs.Where(g => g != TimePlot)) yield return g;
        }

        /// <summary>
        /// The graph's data as tab-separated text: one row per scan, one column per series.
        /// </summary>
        public string GetDragDropText()
        {
            // A histogram's text is whatever its data's ToString returns.
            if (IsHistogram)
            {
                return Histogram.Data.ToString();
            }

            var tables = AllTimePlots().SelectMany(p => p.GraphTables).ToList();
            // Header row: Scan, then each table's name in AllTimePlots order, so columns line up
            // with the cells built below.
            var lines = new List<string> { "Scan\t" + string.Join("\t", tables.Select(t => t.TableName)) };
            // Scan times are the union over all tables, deduplicated and sorted. For example,
            // table A with scans t1 and t2 and table B with t2 and t3 give rows t1, t2 and t3. A's
            // t3 cell and B's t1 cell are left empty.
            var scans = tables.SelectMany(t => t.Rows.Cast<System.Data.DataRow>().Select(r => (DateTime)r["Scan"])).Distinct().OrderBy(d => d);
            foreach (var scan in scans)
            {
                // Scan times use the sortable "s" format. Each cell is column 1 of the table's
                // first row for that scan, formatted in invariant culture so decimals always use a
                // point.
                lines.Add(scan.ToString("s") + "\t" + string.Join("\t", tables.Select(t =>
                    t.Rows.Cast<System.Data.DataRow>().Where(r => (DateTime)r["Scan"] == scan).Select(r => Convert.ToString(r[1], System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault() ?? "")));
            }
            return string.Join(Environment.NewLine, lines);
        }

        public void OpenVessel(DateTime scanTime, int seriesIndex, GraphTable graphTable)
        {
            // Falls back to the default service container when no vessel viewing service is
            // registered with this view model.
            var viewing = this.GetService<IVesselViewingService>() ?? DevExpress.Mvvm.ServiceContainer.Default.GetService<IVesselViewingService>();
            // The clicked table's vessel wins over the graph's vessel, so a series from another
            // vessel opens that vessel.
            var vesselId = graphTable?.VesselID ?? SupportData?.Vessel?.VesselID;
            // Opening needs a session API, a viewing service and a vessel ID. Without all three,
            // the message service is called and nothing opens.
            if (Api == null || viewing == null || !vesselId.HasValue)
            {
                DemoMessageService.CannotOpenVesselViewFromGraph(null);
                return;
            }
            // Opens at the clicked scan time and, when the table supplies one, at its area.
            viewing.DisplayDeepView(null, Api, vesselId.Value, false, null, new Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime(scanTime), graphTable?.Area);
        }

        public void LaunchChartCustomization() => GraphViewService?.CustomizeChart();

        public void PrintGraph() => GraphViewService?.PrintGraph();

        public void OpenRateOfChangeGraph()
        {
            if (!IsTimePlot) return;
            // The new graph reuses the same tables and support data but wraps the metric in
            // RateOfChangeTimePlotMetric with the rate flag set. The new window gets this Api
            // before Initialize, so it can open vessels too.
            var rate = new TimePlotGraphData(TimePlot.GraphTables, new RateOfChangeTimePlotMetric(TimePlot.Metric), true, TimePlot.SupportData);
            WindowingService.Show<GraphViewModel>(null, "GraphingExporting.Graph", GraphTitle, this, null, vm => { vm.Api = Api; vm.Initialize(rate); });
        }

        public void ExportData() => Export(false);

        public void ExportRawData() => Export(true);

        private void Export(bool raw)
        {
            var exportService = this.GetService<IGraphExportService>();
            // Nothing happens when no export service is attached.
            if (exportService == null) return;
            if (IsHistogram)
            {
                exportService.ExportHistogramData(Histogram);
            }
            else if (IsTimePlot)
            {
                // Raw export rebuilds the time plot from RawTables, keeping the same metric, rate
                // flag and support data. Either way, the current error settings go along with the
                // data.
                var data = raw ? new TimePlotGraphData(TimePlot.GraphTables.RawTables, TimePlot.Metric, TimePlot.IsRateOfChange, TimePlot.SupportData) : TimePlot;
                exportService.ExportTimePlotData(data, ErrorValue, ErrorType, IsRateOfChangeGraph);
            }
        }

        public void SaveImage(Image image)
        {
            // Unlike SaveGraphAs, neither the time-plot nor the histogram flag is passed here. An
            // empty or cancelled path writes nothing, and the image is always written as PNG.
            var path = GraphSaveService?.GetSaveFilePath(GraphTitle, false, false, false);
            if (string.IsNullOrEmpty(path)) return;
            image.Save(path, ImageFormat.Png);
        }

        public void SaveGraph()
        {
            // Later saves overwrite the file last chosen through SaveGraphAs without asking again.
            if (string.IsNullOrEmpty(_savedFilePath)) SaveGraphAs();
            else WriteGraphFile(_savedFilePath);
        }

        public void SaveGraphAs()
        {
            var path = GraphSaveService?.GetSaveFilePath(GraphTitle, IsTimePlot, IsHistogram, false);
            if (string.IsNullOrEmpty(path)) return;
            WriteGraphFile(path);
            // The path is remembered only after the write returns, so a write that throws leaves
            // the next SaveGraph asking for a path again.
            _savedFilePath = path;
        }

        public void LoadGraph()
        {
            var path = GraphSaveService?.GetOpenFilePath(null);
            // Opening needs the support data's preferences and user, so without support data the
            // chosen file is ignored.
            if (string.IsNullOrEmpty(path) || SupportData == null) return;
            // OpenGraphFile receives this view model as its parent, plus this window's windowing
            // and message services, and does the opening itself.
            new OpenGraphFile()
                .SetFilePath(path)
                .SetUserPrefs(SupportData.Preferences)
                .SetUser(SupportData.User)
                .SetParentViewModel(this)
                .SetWindowingService(WindowingService)
                .SetMessageService(GraphSaveMessageService, null)
                .Open();
        }

        /// <summary>
        /// Writes the version-5 graph file that <see cref="OpenGraphFile"/> reads back.
        /// </summary>
        public void WriteGraphFile(string path)
        {
            // Customizations come first from the live chart, then from those stored with the
            // support data, then from defaults.
            var customizations = GraphViewService?.GetGraphCustomizationData() ?? SupportData?.GraphCustomizations ?? new GraphCustomizationData();
            var customizationSerializer = new SerializeGraphCustomizationData().SetGraphCustomizations(customizations);
            string text;
            if (IsHistogram)
            {
                var serializer = new SerializeHistogramGraph5().SetHistogramData(Histogram).SetGraphCustomizationSerializer(customizationSerializer);
                // Vessel details are written only when the histogram has a vessel.
                if (Histogram.SupportData?.Vessel != null)
                {
                    serializer.SetScanVesselSerializer(new SerializeScanVessel().SetVessel(Histogram.SupportData.Vessel));
                }
                text = serializer.Serialize().Text;
            }
            else
            {
                // A null title is written as an empty string. The two type flags are fixed because
                // this branch only runs for time plots.
                var content = new XElement("Graphs",
                    GraphXml.InvariantXAttribute("Version", GraphFileVersion),
                    GraphXml.InvariantXAttribute("Title", GraphTitle ?? ""),
                    GraphXml.InvariantXAttribute("IsTimePlot", true),
                    GraphXml.InvariantXAttribute("IsHistogram", false));
                // Each plot is preceded by its vessel when it has one. The customizations are
                // added once, after all plots.
                foreach (var plot in AllTimePlots())
                {
                    if (plot.SupportData?.Vessel != null)
                    {
                        content.Add(new SerializeScanVessel().SetVessel(plot.SupportData.Vessel).Serialize().VesselXml);
                    }
                    content.Add(TimePlotGraphDataSerialization.Serialize(plot));
                }
                content.Add(customizationSerializer.Serialize().GraphCustomizationsXml);
                text = new SerializeGraphXml().SetContent(content).Serialize().Text;
            }
            // File.WriteAllText replaces any existing file at the path.
            File.WriteAllText(path, text);
        }
    }
}
