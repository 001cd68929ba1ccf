/*
 * Saved state of a phase neurite result: the base stores the neurite mask, and this adds the phase
 * cell mask state.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Images;

	public class NtPhaseNeuriteTaskResultState : NtNeuriteTaskResultState
	{
		public NtPhaseCellMaskTaskResultState		CellMask;

		public NtPhaseNeuriteTaskResultState()
		{ }

		public NtPhaseNeuriteTaskResultState(NtPhaseNeuriteTaskResult r) : base(r)
		{
			CellMask	= new NtPhaseCellMaskTaskResultState(r);
		}
	}
}
