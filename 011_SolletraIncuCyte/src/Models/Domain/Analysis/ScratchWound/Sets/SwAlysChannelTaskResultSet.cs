/*
 * Holds the per-channel task results for scratch wound analysis: phase results typed as
 * SwPhaseChannelTaskResult and color results typed as ISwColorMetrics. It converts to a state set
 * for storage or transfer through ToState.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Sets
{
    public class SwAlysChannelTaskResultSet : AlysChannelTaskResultSet<IPhaseObject, ISwPhaseMetrics, IBasicColorObject, ISwColorMetrics>
    {
        /// <summary>
        /// Hides the base Phase with a typed view; the getter's cast fails if the base holds
        /// another result type.
        /// </summary>
        public new SwPhaseChannelTaskResult Phase
        {
            get { return (SwPhaseChannelTaskResult)base.Phase; }
            set { base.Phase = value; }
        }

        /// <summary>
        /// The state set is built from this instance by its copying constructor.
        /// </summary>
        public override AlysChannelTaskResultStateSet ToState()
        {
            return new SwAlysChannelTaskResultStateSet(this);
        }
    }
}
