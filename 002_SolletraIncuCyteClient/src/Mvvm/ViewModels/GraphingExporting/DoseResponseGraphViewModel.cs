/*
 * Shows and maintains a dose-response graph window, which holds either per-source
 * concentration-response data or kinetic EC50 data and draws whichever list is non-empty through
 * the view service. The graph-window caller fills the lists and context properties and then calls
 * Initialize once. Recalculate refits the same lists in place and pushes them back to the view.
 * Export, image save, and layout save or open all act on the current lists or on the chart layout
 * bytes the view service exposes. Services come from the view model's own container, with export
 * and vessel viewing falling back to the default container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingSave;
using Solletra.IncuCyte.Client.Mvvm.Services.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// The dose-response graph window: either one concentration-response graph per data
    /// source (<see cref="DataSourceList"/>) or, for kinetic EC50, EC50 over time
    /// (<see cref="KineticEcDataSourceList"/>). The view draws them through
    /// <see cref="IDoseResponseGraphViewService"/>.
    /// </summary>
    public class DoseResponseGraphViewModel : GraphViewModelBase
    {
        /// <summary>
        /// Default error bars: no error value, computed per well, drawn in both directions.
        /// </summary>
        public DoseResponseGraphViewModel()
        {
            ErrorValue = ErrorValue.None;
            ErrorType = ErrorCalculationType.PerWell;
            ErrorDirection = ErrorDirection.Both;
        }

        [ServiceProperty(false)]
        public virtual IDoseResponseGraphViewService GraphViewService => this.GetService<IDoseResponseGraphViewService>();

        [ServiceProperty(false)]
        public virtual IGraphSaveService GraphSaveService => this.GetService<IGraphSaveService>();

        public virtual List<DoseResponseDataSource> DataSourceList { get; set; }
        public virtual List<KineticEc50DataSource> KineticEcDataSourceList { get; set; }
        public virtual DoseResponseConstraintsViewModel ConstraintsViewModel { get; set; }
        public virtual GraphCustomizationData CustomizationData { get; set; }
        public virtual IncuCyteUserPreferences UserPreferences { get; set; }
        public virtual User User { get; set; }
        public virtual ScanVessel Vessel { get; set; }
        public virtual ITimePlotMetric Metric { get; set; }

        /// <summary>The session's API, when the graph was made from a live session; opens vessels.</summary>
        public IDeepViewDemoApi Api { get; set; }

        public override bool SupportsSeriesColorPerPoint => true;
        public override bool SupportsCustomPalettes => false;
        /// <summary>
        /// Error bars are offered only for concentration-response data, never for the kinetic EC50
        /// view.
        /// </summary>
        public override bool SupportsErrorBars => IsDoseResponse();

        public bool IsDoseResponse() => DataSourceList != null && DataSourceList.Any();

        public bool IsKineticEc50() => KineticEcDataSourceList != null && KineticEcDataSourceList.Any();

        public void Initialize()
        {
            // Kinetic data takes priority, so if both lists are filled only the kinetic graph is
            // added.
            if (IsKineticEc50())
            {
                GraphViewService?.AddKineticEcGraph(KineticEcDataSourceList);
            }
            else if (IsDoseResponse())
            {
                GraphViewService?.AddDoseResponseGraph(DataSourceList);
            }
        }

        /// <summary>Refits every source after its constraints changed and redraws the data.</summary>
        public void Recalculate()
        {
            if (IsKineticEc50())
            {
                // The earliest scan time across every concentration source becomes the shared time
                // origin for all kinetic sources; with no data it falls back to DateTime.MinValue
                // instead of throwing on Min.
                var start = KineticEcDataSourceList.SelectMany(k => k.ConcentrationData).Select(d => d.ScanTime).DefaultIfEmpty(DateTime.MinValue).Min();
                // Each inner concentration source is refit before its kinetic source is calculated
                // against the shared start.
                KineticEcDataSourceList.ForEach(k => { k.ConcentrationData.ForEach(d => d.Calculate()); k.Calculate(start); });
                GraphViewService?.SetGraphData(KineticEcDataSourceList);
            }
            else if (IsDoseResponse())
            {
                DataSourceList.ForEach(d => d.Calculate());
                GraphViewService?.SetGraphData(DataSourceList);
            }
        }

        public void ShowVesselView(SessionType sessionType, string sessionDescriptor, int vesselID, int analysisID, JobType analysisType, Swell swell, DateTime scanTime)
        {
            // Looks in this view model's services first, then in the default container.
            var viewing = this.GetService<IVesselViewingService>() ?? DevExpress.Mvvm.ServiceContainer.Default.GetService<IVesselViewingService>();
            // Opening a vessel needs both a live session API and a viewing service; without
            // either, the user gets a message instead.
            if (Api == null || viewing == null)
            {
                DemoMessageService.CannotOpenVesselViewFromGraph(null);
                return;
            }
            viewing.DisplayDeepView(null, Api, vesselID, false, null, new ScanDateTime(scanTime), swell);
        }

        public void ExportGraph()
        {
            var exportService = this.GetService<IGraphExportService>() ?? DevExpress.Mvvm.ServiceContainer.Default.GetService<IGraphExportService>();
            if (exportService == null) return;
            // Uses support data already attached to the graph, and otherwise builds it from the
            // preferences, user and vessel handed in.
            var supportData = SupportData ?? new GraphSupportData(UserPreferences, User, Vessel);
            if (IsKineticEc50())
            {
                exportService.ExportKineticEc50Data(new KineticEc50MetricExportProvider(KineticEcDataSourceList), supportData);
            }
            else if (IsDoseResponse())
            {
                exportService.ExportDoseResponseData(new DoseResponseMetricExportProvider(DataSourceList), supportData, ErrorValue, ErrorType);
            }
        }

        public void SaveAsImage(Image image)
        {
            // The suggested file name is the first source's compound replicate name, or "Graph"
            // when there is no source or no name; a cancelled dialog gives an empty path and
            // nothing is saved.
            var path = GraphSaveService?.GetSaveFilePath(DataSourceList?.FirstOrDefault()?.CompoundReplicateName ?? "Graph", false, false, true);
            if (string.IsNullOrEmpty(path)) return;
            image.Save(path, ImageFormat.Png);
        }

        public void SaveGraph()
        {
            var path = GraphSaveService?.GetSaveFilePath(DataSourceList?.FirstOrDefault()?.CompoundReplicateName ?? "Graph", false, false, true);
            if (string.IsNullOrEmpty(path) || GraphViewService == null) return;
            // The view's chart layout bytes are written as they are, so OpenGraph can read the
            // same file back byte for byte.
            System.IO.File.WriteAllBytes(path, GraphViewService.ChartLayout);
        }

        public void OpenGraph()
        {
            var path = GraphSaveService?.GetOpenFilePath(null);
            if (string.IsNullOrEmpty(path) || GraphViewService == null) return;
            GraphViewService.ChartLayout = System.IO.File.ReadAllBytes(path);
        }
    }
}
