/*
 * Graph view operations: set up the chart and its data, customize, print, and read or apply
 * customization data as one object.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting
{
    public interface IGraphViewService
    {
        void InitializeChart();
        void InitializeChartData();
        void CustomizeChart();
        void PrintGraph();
        GraphCustomizationData GetGraphCustomizationData();
        void SetGraphCustomizations(GraphCustomizationData graphCustomizations);
    }
}
