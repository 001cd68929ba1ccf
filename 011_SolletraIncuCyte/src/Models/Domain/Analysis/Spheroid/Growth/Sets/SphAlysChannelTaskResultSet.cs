/*
 * Spheroid growth channel result set that exposes the bright-field result as a typed property over
 * the base indexer at key Bf. ToState converts it to its matching state set.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Sets
{
    public class SphAlysChannelTaskResultSet : BaseSphAlysChannelTaskResultSet
    {
        public AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> BrightField
		{
			get
			{
                return this[Bf];
			}
			set
			{
                this[Bf] = value;
			}
		}

        public override AlysChannelTaskResultStateSet ToState()
        {
            return new SphAlysChannelTaskResultStateSet(this);
        }
    }
}
