/*
 * Serializable counterpart of the sub-population channel result set, exposing the phase state from
 * its base and three colour states stored under C1, C2 and C3.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Sets
{
    public class SubPopAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet<ISubPopObject, ISubPopMetrics>
    {
        #region Constructors

        public  SubPopAlysChannelTaskResultStateSet() : base()
        {
        }

        /// <summary>
        /// The base constructor copies every non-null channel result into its state form, keyed by
        /// that result's own channel code.
        /// </summary>
        public SubPopAlysChannelTaskResultStateSet(SubPopAlysChannelTaskResultSet results) : base(results)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Getting an absent channel yields null, and setting a state whose channel type differs
        /// from the key throws IncuCyteException.
        /// </summary>
        public AlysChannelTaskResultState Color1
        {
            get { return this[C1]; }
            set { this[C1] = value; }
        }

     
        public AlysChannelTaskResultState Color2
        {
            get { return this[C2]; }
            set { this[C2] = value; }
        }

        public AlysChannelTaskResultState Color3
        {
            get { return this[C3]; }
            set { this[C3] = value; }
        }

        #endregion
    }
}
