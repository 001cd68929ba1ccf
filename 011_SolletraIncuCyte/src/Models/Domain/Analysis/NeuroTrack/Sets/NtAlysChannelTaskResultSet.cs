/*
 * Gives typed access to the three NeuroTrack channel results: phase neurites, color neurites and
 * nuclei. Each result is stored in the inherited set under its own key. Each getter casts the
 * stored entry, so a null entry reads as null, while an entry of another type throws
 * InvalidCastException.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Sets
{
	public class NtAlysChannelTaskResultSet : AlysChannelTaskResultSet
	{
		public AlysChannelTaskResult<IPhaseObject, INtNeuriteMetrics> PhaseNeurite
		{
			get => (AlysChannelTaskResult<IPhaseObject, INtNeuriteMetrics>)this[PhNeurite];
			set => this[PhNeurite] = value;
		}

		public AlysChannelTaskResult<IBasicColorObject, INtNeuriteMetrics> ColorNeurite
		{
			get => (AlysChannelTaskResult<IBasicColorObject, INtNeuriteMetrics>)this[CNeurite];
			set => this[CNeurite] = value;
		}

		public AlysChannelTaskResult<IBasicColorObject, INtNucleusMetrics> Nucleus
		{
			get => (AlysChannelTaskResult<IBasicColorObject, INtNucleusMetrics>)this[NtNuc];
			set => this[NtNuc] = value;
		}

		/// <summary>
		/// Produces the matching NeuroTrack state set, which is built by the base copy constructor
		/// from this set.
		/// </summary>
		public override AlysChannelTaskResultStateSet ToState()
		{
			return new NtAlysChannelTaskResultStateSet(this);
		}
	}
}
