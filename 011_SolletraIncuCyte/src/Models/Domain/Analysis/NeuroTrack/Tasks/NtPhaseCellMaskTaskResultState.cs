/*
 * Phase variant of the cell mask state: the base packs the cell label TIFF, and this keeps the
 * phase object list from the result.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Solletra.Drawing.Tiffs;
	using Images;
	using Domain.Jobs.SegmentPhase;

	public class NtPhaseCellMaskTaskResultState : NtCellMaskTaskResultState
	{
		public List<PhaseObject>			Objects;

		public NtPhaseCellMaskTaskResultState()
		{ }

		public NtPhaseCellMaskTaskResultState(NtPhaseNeuriteTaskResult r) : base(r)
		{
			Objects			= r.CellObjects;
		}
	}
}
