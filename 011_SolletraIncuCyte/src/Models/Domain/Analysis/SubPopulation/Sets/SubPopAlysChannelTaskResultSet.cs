/*
 * Specialises the generic channel result set for sub-population analysis. The phase result comes
 * typed from the base class, and three colour results are read and written through the set's
 * indexer under the keys C1, C2 and C3. ToState turns the set into its serializable state set.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Sets
{
    public class SubPopAlysChannelTaskResultSet : AlysChannelTaskResultSet<ISubPopObject, ISubPopMetrics>
    {
        #region Properties

        public AlysChannelTaskResult Color1
        {
            get { return this[C1]; }
            set { this[C1] = value; }
        }


        public AlysChannelTaskResult Color2
        {
            get { return this[C2]; }
            set { this[C2] = value; }
        }

        public AlysChannelTaskResult Color3
        {
            get { return this[C3]; }
            set { this[C3] = value; }
        }

        #endregion

        public override AlysChannelTaskResultStateSet ToState()
        {
            return new SubPopAlysChannelTaskResultStateSet(this);
        }
    }
}
