/*
 * Phase neurite result whose cell mask is built on first read from the first cell label image and
 * the phase objects, then cached in the base field and disposed by the base class.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Solletra.Drawing.FreeImages;
	using Domain.Jobs.JobImages;
	using Domain.Jobs.SegmentPhase;

	public class NtPhaseNeuriteTaskResult : NtNeuriteTaskResult
	{
		public List<PhaseObject>		CellObjects
		{ get; set; }
		public override Fi8Gray			CellMask
		{
			get
			{
				if (_cellMask == null)
				{
					SnAssert.NotNull(CellLabelsContext, CellObjects);
					var		cellLabels		= CellLabelsContext.Images.First();

					SnAssert.NotNull(cellLabels);
					_cellMask		= AlysJobMask.GeneratePassMask(cellLabels.Size, cellLabels, CellObjects);
				}
				return _cellMask;
			}
		}
	}
}
