/*
 * State form of the scratch wound channel task results. It mirrors SwAlysChannelTaskResultSet with
 * a Phase typed as SwPhaseChannelTaskResultState.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Sets
{
    public class SwAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet<IPhaseObject, ISwPhaseMetrics, IBasicColorObject, ISwColorMetrics>
    {
        /// <summary>
        /// Leaves every base state member at its default.
        /// </summary>
        public SwAlysChannelTaskResultStateSet()
        {
        }

        /// <summary>
        /// Copies from a live result set through the base constructor.
        /// </summary>
        public SwAlysChannelTaskResultStateSet(SwAlysChannelTaskResultSet results)
            : base(results)
        {
        }

        /// <summary>
        /// Typed view of the base Phase; the getter's cast throws if a state of another type was
        /// stored.
        /// </summary>
        public new SwPhaseChannelTaskResultState Phase
        {
            get { return (SwPhaseChannelTaskResultState)base.Phase; }
            set { base.Phase = value; }
        }
    }
}
