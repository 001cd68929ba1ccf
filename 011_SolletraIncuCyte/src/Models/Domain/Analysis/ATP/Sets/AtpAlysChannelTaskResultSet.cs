/*
 * Holds the per-channel results of one ATP task. The single ATP color result is stored under the
 * color-2 channel key, and ToState produces the matching state set for persistence.
 */
using System.Drawing;

using Solletra.Drawing;

using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Sets;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;

using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.Collections;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Sets
{
    public class AtpAlysChannelTaskResultSet : AlysChannelTaskResultSet<IPhaseObject, IPhaseMetrics>
    {
        public AtpColorTaskResult Color 
        { 
            // Both accessors use the C2 key. A value of another result type stored there makes the
            // getter's cast throw InvalidCastException.
            get { return (AtpColorTaskResult)this[C2]; }
            set { this[C2] = value; }
        }

        /// <summary>
        /// Creates the state set by passing this set to AtpAlysChannelTaskResultStateSet.
        /// </summary>
        public override AlysChannelTaskResultStateSet ToState()
        {
            return new AtpAlysChannelTaskResultStateSet(this);
        }
    }
}
