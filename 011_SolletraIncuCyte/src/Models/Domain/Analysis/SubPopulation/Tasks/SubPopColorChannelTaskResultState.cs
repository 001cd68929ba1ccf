/*
 * Companion state type for SubPopColorChannelTaskResult; it declares no fields, so either
 * constructor gives an empty instance.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public class SubPopColorChannelTaskResultState
    {
        public SubPopColorChannelTaskResultState()
        {
        }

        public SubPopColorChannelTaskResultState( SubPopColorChannelTaskResult r )
        {
        }
    }
}
