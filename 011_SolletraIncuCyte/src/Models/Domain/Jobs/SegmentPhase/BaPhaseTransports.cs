using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase
{
    /// <summary>
    /// Basic analyzer phase metrics of one well site, as the web service sends them.
    /// </summary>
    public class BaPhaseMetricSetState : MetricSetState<IPhaseMetrics>
    {
    }

    /// <summary>
    /// Basic analyzer phase objects of one well site, as the web service sends them.
    /// </summary>
    public class BaPhaseObjectTransport : ObjectTransport<IPhaseObject>
    {
    }
}
