/*
 * Gives typed access to an angiogenesis channel result state set. The constructor from a live
 * AngAlysChannelTaskResultSet passes it to the base. The Tube, Skeleton and Nucleus properties
 * hide the base members of those names, read and write the base indexer under the AngTube,
 * AngSkeleton and AngNuc keys, and cast each entry to its state type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Sets
{
    /// <summary>
    /// Serializable counterpart of AngAlysChannelTaskResultSet, using the same keys. The
    /// parameterless constructor exists for deserialization.
    /// </summary>
    public class AngAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet
	{
		public AngAlysChannelTaskResultStateSet()
        {
        }

		public AngAlysChannelTaskResultStateSet(AngAlysChannelTaskResultSet results) : base(results)
        {
		}

		public new AlysChannelTaskResultState<IAngTubeObject, IAngTubeMetrics> Tube
		{
			get
			{
				// The cast throws if a state of a different type was stored under AngTube.
				return (AlysChannelTaskResultState<IAngTubeObject, IAngTubeMetrics>)this[AngTube];
			}
			set
			{
				this[AngTube] = value;
			}
		}

		public new AlysChannelTaskResultState<IAngTubeObject, IAngTubeMetrics> Skeleton
		{
			get
			{
				return (AlysChannelTaskResultState<IAngTubeObject, IAngTubeMetrics>)this[AngSkeleton];
			}
			set
			{
				this[AngSkeleton] = value;
			}
		}

		public new AlysChannelTaskResultState<IBasicColorObject, IAngNucleusMetrics> Nucleus
		{
			get
			{
				// Nucleus is typed with basic color objects and nucleus metrics, while Tube and
				// Skeleton both use the tube types.
				return (AlysChannelTaskResultState<IBasicColorObject, IAngNucleusMetrics>)this[AngNuc];
			}
			set
			{
				this[AngNuc] = value;
			}
		}
	}
}
