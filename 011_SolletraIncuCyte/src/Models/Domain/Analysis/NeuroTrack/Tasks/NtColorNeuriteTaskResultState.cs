/*
 * Saved state of a color neurite result: the base stores the neurite mask, and this adds the color
 * cell mask state.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Images;

	public class NtColorNeuriteTaskResultState : NtNeuriteTaskResultState
	{
		public NtColorCellMaskTaskResultState		CellMask;

		public NtColorNeuriteTaskResultState()
		{ }

		public NtColorNeuriteTaskResultState(NtColorNeuriteTaskResult r) : base(r)
		{
			CellMask	= new NtColorCellMaskTaskResultState(r);
		}
	}
}
