/*
 * Color neurite result holding color cell objects, a background image and a histogram.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Solletra.Drawing.FreeImages;
	using Domain.Jobs.JobImages;
	using Domain.Jobs.SegmentColor;

	public class NtColorNeuriteTaskResult : NtNeuriteTaskResult
	{
		public List<BasicColorObject>		CellObjects
		{ get; set; }
		public override Fi8Gray				CellMask
		{
			get
			{
				// On the first read, the mask is built from the first label image's size and
				// pixels and the cell objects, then cached in the base field.
				if (_cellMask == null)
				{
					// CellLabelsContext and CellObjects must both be set before the first read,
					// and later changes to them leave the cached mask as it is.
					SnAssert.NotNull(CellLabelsContext, CellObjects);
					var		cellLabels		= CellLabelsContext.Images.First();

					SnAssert.NotNull(cellLabels);
					_cellMask		= AlysJobMask.GeneratePassMask(cellLabels.Size, cellLabels, CellObjects);
				}
				return _cellMask;
			}
		}

		public Fi16GrayAndSaveFormat		Background
		{ get; set; }
		public List<uint>					BackgroundSubHistogram
		{ get; set; }

		/// <summary>
		/// Disposes Background here. The base call then frees the mask and label contexts.
		/// </summary>
		protected override void Dispose(Boolean userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if (Background != null)
					{ Background.Dispose(); Background = null; }
				}
			}
			base.Dispose(userCalled);
		}
	}
}
