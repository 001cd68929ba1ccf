/*
 * Graph export contract. Four Export methods write time plot, histogram, dose response and kinetic
 * EC50 data, and the last two read their data through metric export providers. Three Get methods
 * return an IMetricExportProvider for histogram, time plot or dose response data.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting
{
    public interface IGraphExportService
    {
        /// <summary>
        /// Both trailing flags default to false, as in the dose response and kinetic EC50 exports
        /// below. A caller that omits them gets neither rate of change data nor a graph export.
        /// </summary>
        void ExportTimePlotData(TimePlotGraphData timePlotData, ErrorValue defaultErrorValue,
            ErrorCalculationType defaultErrorType, bool isRateOfChangeData = false, bool isGraphExport = false);
        void ExportHistogramData(HistogramGraphData histogramData);
        void ExportDoseResponseData(DoseResponseMetricExportProvider provider, GraphSupportData supportData, ErrorValue dErrorValue,
            ErrorCalculationType defaultErrorType, bool isRateOfChangeData = false, bool isGraphExport = false);
        void ExportKineticEc50Data(KineticEc50MetricExportProvider provider, GraphSupportData supportData, 
            bool isRateOfChangeData = false, bool isGraphExport = false);
        IMetricExportProvider GetHistogramExport(HistogramGraphData histogramData);
        IMetricExportProvider GetTimePlotExport(TimePlotGraphData timePlotData);
        IMetricExportProvider GetDoseResponse(GraphMetricData doseResponseData);
    }
}
