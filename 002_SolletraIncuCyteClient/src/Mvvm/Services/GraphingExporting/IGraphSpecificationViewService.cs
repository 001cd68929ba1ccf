/*
 * Tells a graph specification view about a saved custom metric, or selects a time plot metric.
 */
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting
{
    public interface IGraphSpecificationViewService
    {
        void OnCustomMetricSaved(ProcDefMetric customMetric);
        void SelectTimePlotMetric(ITimePlotMetric metric);
    }
}
