namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics.Sets
{
    using Solletra.IncuCyte.Models.Domain.DiskFiles;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Masking;
    using Solletra.IncuCyte.Models.Domain.Projects;
    using Solletra.IncuCyte.Models.Domain.Statistics;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Repositories.Locals.Analogs.Results;

    /// <summary>
    /// Represents metrics calculated specifically for analysis wide data.
    /// </summary>
    public class SwMetricSet
    {
    }
}
