/*
 * Supplies time-plot and histogram metrics, either with no argument or for one given ScanDateTime
 * through the matching overloads.
 */
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public interface IMetricProvider
    {
        IEnumerable<ITimePlotMetric> GetTimePlotMetrics();
        IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime);
        IEnumerable<IHistogramMetric> GetHistogramMetrics();
        IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime);
    }
}
