/*
 * State counterpart of SphInvAlysChannelTaskResultSet. It is filled from a result set by the base
 * constructor, or created empty. It exposes the whole-object and invading-cells bright-field
 * states through the base indexer under the WoBf and IcBf keys.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Sets
{
    public class SphInvAlysChannelTaskResultStateSet : BaseSphAlysChannelTaskResultStateSet
    {
        public SphInvAlysChannelTaskResultStateSet() { }

        public SphInvAlysChannelTaskResultStateSet(SphInvAlysChannelTaskResultSet results)
            : base(results)
        {
        }
        public AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics> WholeObjectBrightField
        {
            // The indexer value is cast to the bright-field state type. A value of another type
            // stored under WoBf makes this getter throw InvalidCastException, and the same holds
            // for IcBf below.
            get { return (AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics>)this[WoBf]; }
            set { this[WoBf] = value; }
        }

        public AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics> InvadingCellsBrightField
        {
            get { return (AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics>)this[IcBf]; }
            set { this[IcBf] = value; }
        }
    }
}
