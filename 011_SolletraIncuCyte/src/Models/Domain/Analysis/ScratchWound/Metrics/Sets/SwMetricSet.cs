namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics.Sets
{
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Vessels;

    /// <summary>
    /// Represents metrics calculated specifically for analysis wide data.
    /// </summary>
    public class SwMetricSet
    {
    }
}
