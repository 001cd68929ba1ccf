/*
 * Color variant of the cell mask state: the base packs the label TIFF, then this stores the
 * result's color object list.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Solletra.Drawing.Tiffs;
	using Images;
	using Domain.Jobs.SegmentColor;

	public class NtColorCellMaskTaskResultState : NtCellMaskTaskResultState
	{
		public List<BasicColorObject>		Objects;

		public NtColorCellMaskTaskResultState()
		{ }

		public NtColorCellMaskTaskResultState(NtColorNeuriteTaskResult r) : base(r)
		{
			Objects			= r.CellObjects;
		}
	}
}
