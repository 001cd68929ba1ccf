/*
 * Extends the phase channel's result state with the wound mask state, and builds both from the
 * same phase result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwPhaseChannelTaskResultState : AlysChannelTaskResultState<IPhaseObject, ISwPhaseMetrics>
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        public SwWoundMaskTaskResultState WoundMask;
        
        public SwPhaseChannelTaskResultState()
        {
        }

        public SwPhaseChannelTaskResultState(SwPhaseChannelTaskResult r)
            : base(r)
        {
            WoundMask = new SwWoundMaskTaskResultState(r);
        }
    }
}
