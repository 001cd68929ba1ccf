using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    /// <summary>
    /// Basic analyzer metrics of one well site for one fluorescent channel or their overlap, as the
    /// web service sends them.
    /// </summary>
    public class BaColor1MetricSetState : MetricSetState<IBasicColorMetrics>
    {
    }

    public class BaColor2MetricSetState : MetricSetState<IBasicColorMetrics>
    {
    }

    public class BaCrossChannelMetricSetState : MetricSetState<IOverlapMetrics>
    {
    }

    /// <summary>
    /// Basic analyzer colour or overlap objects of one well site, as the web service sends them.
    /// </summary>
    public class BaColorObjectTransport : BasicColorObjectTransport
    {
    }
}
