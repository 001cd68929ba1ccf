/*
 * Result set for one spheroid invasion task. It adds typed access to the two bright-field channel
 * results through the base indexer, keyed by WoBf and IcBf. ToState turns the set into its state
 * counterpart.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Sets
{
    public class SphInvAlysChannelTaskResultSet : BaseSphAlysChannelTaskResultSet
    {
        public AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> WholeObjectBrightField
        {
            // Reads and writes go through the base indexer, so this property and this[WoBf] share
            // one slot.
            get { return this[WoBf]; }
            set { this[WoBf] = value; }
        }

        public AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> InvadingCellsBrightField
        {
            get { return this[IcBf]; }
            set { this[IcBf] = value; }
        }

        public override AlysChannelTaskResultStateSet ToState()
        {
            // Builds a SphInvAlysChannelTaskResultStateSet from this set, so the invasion-specific
            // state type is produced.
            var state = new SphInvAlysChannelTaskResultStateSet(this);
            return state;
        }
    }
}
