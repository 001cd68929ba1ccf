/*
 * Persisted form of the ATP channel result set. One constructor serves deserialization, the other
 * copies from a live result set through the base class. The color state is typed as
 * AtpColorTaskResultState and stored under the C2 key.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using VelveVo.Processing;
using Solletra.Diagnostics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Sets
{
    public class AtpAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet<IPhaseObject, IPhaseMetrics>
    {
        /// <summary>
        /// For deserialization.
        /// </summary>
        public AtpAlysChannelTaskResultStateSet()
        {}

        public AtpAlysChannelTaskResultStateSet(AtpAlysChannelTaskResultSet results) : base(results)
        { }

        /// <summary>
        /// The new modifier hides the base Color member with the ATP state type. Reads and writes
        /// go to the C2 slot, the same key the live result set uses.
        /// </summary>
        public new AtpColorTaskResultState Color
        {
            get { return (AtpColorTaskResultState)this[C2]; }
            set { this[C2] = value; }
        }
    }
}
