/*
 * Adds typed bright-field access to the base indexed result set and its state counterpart, both
 * reading the slot keyed by Bf. The getters cast that slot, so it throws InvalidCastException if
 * the slot holds a different result type. ToState turns the live set into its state form.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Sets
{
    public class OqcAlysChannelTaskResultSet : AlysChannelTaskResultSet
    {
        public AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> BrightField { get => (AlysChannelTaskResult<ISphBfObject, ISphBfMetrics>)this[Bf]; set => this[Bf] = value; }
        public override AlysChannelTaskResultStateSet ToState() => new OqcAlysChannelTaskResultStateSet(this);
    }
	
    public class OqcAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet
    {
        /// <summary>
        /// Empty state set, for building one without a live result set.
        /// </summary>
        public OqcAlysChannelTaskResultStateSet() { }
        public OqcAlysChannelTaskResultStateSet(OqcAlysChannelTaskResultSet results) : base(results) { }
        public AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics> BrightField 
        { 
            get => (AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics>)this[Bf]; 
            set => this[Bf] = value; 
        }
    }
}
