/*
 * Saved counterpart of SphAlysChannelTaskResultSet. It is built from a live set by the base
 * constructor and exposes the bright-field entry as a typed property.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Sets
{
    public class SphAlysChannelTaskResultStateSet : BaseSphAlysChannelTaskResultStateSet
	{
		public SphAlysChannelTaskResultStateSet()
		{
		}

        public SphAlysChannelTaskResultStateSet(SphAlysChannelTaskResultSet results) : 
            base(results)
		{
		}

        public AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics> BrightField
		{
			get
			{
                // The direct cast throws if the Bf entry holds a different state type; a null
                // entry stays null.
                return (AlysChannelTaskResultState<ISphBfObject, ISphBfMetrics>)this[Bf];
			}
			set
			{
                this[Bf] = value;
			}
		}
	}
}
