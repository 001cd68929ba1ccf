/*
 * Abstract base for neurite task results. It owns the neurite mask, the cell labels and the cell
 * mask that subclasses build on demand.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Solletra.Drawing.FreeImages;
	using Solletra.Drawing.Tiffs;
	using Images;
	using Jobs;
	using Domain.Jobs.SegmentColor;

	public abstract class NtNeuriteTaskResult : DisposableBase
	{
		/// <summary>
		/// Subclasses fill this field in their CellMask getters, so the disposal here frees it for
		/// both phase and color results.
		/// </summary>
		protected Fi8Gray				_cellMask;

		public Fi8GrayAndSaveFormat		NeuriteMaskContext
		{ get; set; }
		public Fi32LabeledAndSaveFormat	CellLabelsContext
		{ get; set; }
		public abstract Fi8Gray			CellMask
		{ get; }

		/// <summary>
		/// Images are freed only on a user-called disposal. Each one is set to null after it is
		/// disposed, so a later call skips it.
		/// </summary>
		protected override void Dispose(Boolean userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if (NeuriteMaskContext != null)
					{ NeuriteMaskContext.Dispose(); NeuriteMaskContext = null; }
					if (_cellMask != null)
					{ _cellMask.Dispose(); _cellMask = null; }
					if (CellLabelsContext != null)
					{ CellLabelsContext.Dispose(); CellLabelsContext = null; }
				}
			}
			base.Dispose(userCalled);
		}
	}
}
