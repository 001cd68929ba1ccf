/*
 * Base saved state for neurite results. Its constructor turns the live neurite mask context into
 * an NtNeuriteMaskTaskResultState.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Images;

	public abstract class NtNeuriteTaskResultState
	{
		public NtNeuriteMaskTaskResultState NeuriteMask;

		protected NtNeuriteTaskResultState()
		{ }

		protected NtNeuriteTaskResultState(NtNeuriteTaskResult r)
		{
			NeuriteMask = new NtNeuriteMaskTaskResultState(r.NeuriteMaskContext);
		}
	}
}
