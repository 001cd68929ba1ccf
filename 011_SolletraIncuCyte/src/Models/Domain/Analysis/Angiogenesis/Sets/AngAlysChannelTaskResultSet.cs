/*
 * Exposes the tube, skeleton and nucleus channel results of an angiogenesis task as strongly typed
 * properties over the base set's indexer, and converts the set to its angiogenesis state form.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Sets
{
    public class AngAlysChannelTaskResultSet : AlysChannelTaskResultSet
	{
		// == Properties

		public new AlysChannelTaskResult<IAngTubeObject, SegmentTube.IAngTubeMetrics> Tube
		{
			// Each getter casts the indexer entry for its key, so an entry of another result type
			// throws InvalidCastException. The new properties hide base members of the same name,
			// so callers get typed access only through this class.
			get
			{
				return (AlysChannelTaskResult<IAngTubeObject, SegmentTube.IAngTubeMetrics>)this[AngTube];
			}
			set
			{
				this[AngTube] = value;
			}
		}

		public new AlysChannelTaskResult<IAngTubeObject, SegmentTube.IAngTubeMetrics> Skeleton
		{
			get
			{
				return (AlysChannelTaskResult<IAngTubeObject, SegmentTube.IAngTubeMetrics>)this[AngSkeleton];
			}
			set
			{
				this[AngSkeleton] = value;
			}
		}

		public new AlysChannelTaskResult<IBasicColorObject, SegmentNucleus.IAngNucleusMetrics> Nucleus
		{
			get
			{
				return (AlysChannelTaskResult<IBasicColorObject, SegmentNucleus.IAngNucleusMetrics>)this[AngNuc];
			}
			set
			{
				this[AngNuc] = value;
			}
		}

		/// <summary>
		/// Overrides the base conversion to return an AngAlysChannelTaskResultStateSet built from
		/// this set.
		/// </summary>
		public override AlysChannelTaskResultStateSet ToState() 
		{
            return new AngAlysChannelTaskResultStateSet(this);
		}
	}
}
