/*
 * Turns graph data into metric export providers and opens the export dialog for them. The Get
 * methods only build and return a provider: time plots and histograms get a describer built from
 * the vessel's metric name and its short and long descriptions, while dose response wraps its data
 * sources. The Export methods build or receive a provider and pass it to LaunchExportData, which
 * gathers the plate map's replicates and shows GraphExporter with flags naming the kind of graph.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.GraphingExporting;

namespace Solletra.IncuCyte.Win.Mvvm.Services.GraphingExporting
{
    public class GraphExportService : IGraphExportService
    {
        #region IGraphExportService members

        IMetricExportProvider IGraphExportService.GetTimePlotExport(TimePlotGraphData timePlotData)
        {
            return CreateMetricExportForTimePlot(timePlotData);
        }

        private IMetricExportProvider CreateMetricExportForTimePlot(TimePlotGraphData timePlotData)
        {
            var vessel = timePlotData.SupportData.Vessel;

            return
                new TimePlotMetricExporter(
                    new SavedGraphMetricDescriber
                    {
                        MetricName = vessel.MetricName,
                        MinimalDescription = vessel.VesselShortDescription,
                        FullDescription = vessel.VesselLongDescription
                    },
                    timePlotData.GraphTables);
        }

        IMetricExportProvider IGraphExportService.GetHistogramExport(HistogramGraphData histogramData)
        {
            return this.CreateMetricExporterForHistogram(histogramData);
        }

        private IMetricExportProvider CreateMetricExporterForHistogram(HistogramGraphData histogramData)
        {
            var vessel = histogramData.SupportData.Vessel;

            var metricDescriber =
                new SavedGraphMetricDescriber
                {
                    MetricName = vessel.MetricName,
                    MinimalDescription = vessel.VesselShortDescription,
                    FullDescription = vessel.VesselLongDescription
                };

            // Histogram text is the area description, a line break, then the data's ToString
            // output, so the exported text starts with the area it describes.
            var textString = string.Concat(histogramData.Spec.AreaDescription, System.Environment.NewLine, histogramData.Data.ToString());

            return
                new ToStringTextMetricExporter(
                    metricDescriber,
                    histogramData.ScanTime,
                    textString);
        }

        IMetricExportProvider IGraphExportService.GetDoseResponse(GraphMetricData doseResponseData)
        {
            return this.CreateMetricExporterForDoseResponse(doseResponseData);
        }

        private IMetricExportProvider CreateMetricExporterForDoseResponse(GraphMetricData doseResponseData)
        {
            // No vessel describer is needed here; the provider is built from the data sources
            // alone.
            return new DoseResponseMetricExportProvider(doseResponseData.DataSources);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The five trailing booleans are positional in the order isHistogram, isRateOfChangeData,
        /// isGraphExport, isDoseResponse, isKineticEc50; callers set at most one of the histogram,
        /// dose-response and kinetic EC50 flags, and time plots set none of them.
        /// </summary>
        private void LaunchExportData(IMetricExportProvider exportProvider, GraphSupportData supportData, ErrorValue defaultErrorValue, ErrorCalculationType defaultErrorType, bool isHistogram, bool isRateOfChangeData, bool isGraphExport, bool isDoseResponse, bool isKineticEc50)
        {
            var vessel = supportData.Vessel;

            // Any null link from the vessel down to the replicate set yields an empty list, so the
            // dialog never receives null replicates.
            var allPlateReplicates = vessel?.VesselDocumentation?.MapRef?.Map?.Replicates?.ToList() ?? new List<Replicate>();

            GraphExporter.ShowDialog(exportProvider, supportData.Preferences, vessel.GroupBy, allPlateReplicates, vessel.IsMultiImagePerWell, vessel.ImagableAreaName, defaultErrorValue, defaultErrorType, isHistogram, isRateOfChangeData, isGraphExport, isDoseResponse, isKineticEc50);
        }

        #endregion

        void IGraphExportService.ExportHistogramData(HistogramGraphData histogramData)
        {
            var exporter = CreateMetricExporterForHistogram(histogramData);

            // Histograms take no error choice from the caller, so standard deviation with no error
            // calculation is passed as the default.
            this.LaunchExportData(exporter, histogramData.SupportData, ErrorValue.StandardDeviation, ErrorCalculationType.None, true, false, false, false, false);
        }

        void IGraphExportService.ExportTimePlotData(TimePlotGraphData timePlotData, ErrorValue defaultErrorValue, ErrorCalculationType defaultErrorType, bool isRateOfChangeData, bool isGraphExport)
        {
            var exporter = CreateMetricExportForTimePlot(timePlotData);

            // Only the time-plot path forwards the caller's rate-of-change and graph-export flags
            // to the dialog.
            this.LaunchExportData(exporter, timePlotData.SupportData, defaultErrorValue, defaultErrorType, false, isRateOfChangeData, isGraphExport, false, false);
        }

        void IGraphExportService.ExportDoseResponseData(DoseResponseMetricExportProvider provider, GraphSupportData supportData, ErrorValue dErrorValue, ErrorCalculationType defaultErrorType, bool isRateOfChangeData, bool isGraphExport)
        {
            // The provider arrives ready-made, so no describer is built here, and the
            // dose-response flag is the only kind flag set.
            this.LaunchExportData(provider, supportData, dErrorValue, defaultErrorType, false, false, false, true, false);
        }

        void IGraphExportService.ExportKineticEc50Data(KineticEc50MetricExportProvider provider, GraphSupportData supportData, bool isRateOfChangeData, bool isGraphExport)
        {
            // Kinetic EC50 uses the same fixed error defaults as histograms and sets only the
            // isKineticEc50 flag.
            this.LaunchExportData(provider, supportData, ErrorValue.StandardDeviation, ErrorCalculationType.None, false, false, false, false, true);
        }
    }
}
