/*
 * State-side mirror of the NeuroTrack channel result set. The same three keys are exposed as typed
 * result-state entries for phase neurites, color neurites and nuclei. Each getter casts, so a null
 * entry reads as null, while an entry of another type throws InvalidCastException.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Sets
{
	public class NtAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet
	{
		public NtAlysChannelTaskResultStateSet()
		{
		}

		/// <summary>
		/// Hands the live result set to the base class, which copies it.
		/// </summary>
		public NtAlysChannelTaskResultStateSet(NtAlysChannelTaskResultSet results)
		: base(results)
		{
		}

		public AlysChannelTaskResultState<IPhaseObject, INtNeuriteMetrics> PhaseNeurite
		{
			get => (AlysChannelTaskResultState<IPhaseObject, INtNeuriteMetrics>)this[PhNeurite];
			set => this[PhNeurite] = value;
		}

		public AlysChannelTaskResultState<IBasicColorObject, INtNeuriteMetrics> ColorNeurite
		{
			get => (AlysChannelTaskResultState<IBasicColorObject, INtNeuriteMetrics>)this[CNeurite];
			set => this[CNeurite] = value;
		}

		public AlysChannelTaskResultState<IBasicColorObject, INtNucleusMetrics> Nucleus
		{
			get => (AlysChannelTaskResultState<IBasicColorObject, INtNucleusMetrics>)this[NtNuc];
			set => this[NtNuc] = value;
		}
	}
}
