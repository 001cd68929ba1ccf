/*
 * Tells a metrics editing view that a custom metric was added or removed, or that a metric was
 * renamed by name.
 */
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting.Metrics
{
    public interface IEditMetricsViewService
    {
        void OnCustomMetricAdded(ProcDefMetric metric);
        void OnCustomMetricRemoved(ProcDefMetric metric);
        void OnMetricRenamed(string name);
    }
}
