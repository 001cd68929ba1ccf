/*
 * Fixes the generic result set to spheroid types: bright-field objects and metrics, basic colour
 * objects, and spheroid colour metrics, so spheroid code can share one concrete base.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets
{
    public abstract class BaseSphAlysChannelTaskResultSet 
        : AlysChannelTaskResultSet<ISphBfObject, ISphBfMetrics, IBasicColorObject, ISphColorMetrics>
    {
    }
}
