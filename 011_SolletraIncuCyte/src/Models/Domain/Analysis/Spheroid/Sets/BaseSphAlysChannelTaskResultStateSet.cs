/*
 * State counterpart of the spheroid result set, closed over the same four spheroid object and
 * metric types. It can be created empty, or built from a live spheroid result set through the base
 * constructor.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets
{
    public abstract class BaseSphAlysChannelTaskResultStateSet 
        : AlysChannelTaskResultStateSet<ISphBfObject, ISphBfMetrics, IBasicColorObject, ISphColorMetrics>
    {
        public BaseSphAlysChannelTaskResultStateSet()
        {
        }

        /// <summary>
        /// Passes the live results to the base so it can build the state from them.
        /// </summary>
        public BaseSphAlysChannelTaskResultStateSet(BaseSphAlysChannelTaskResultSet results) : base(results)
        {
        }
    }
}
