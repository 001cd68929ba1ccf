/*
 * Live nucleus task result holding labels, detected objects, a background image and a histogram.
 * The nucleus mask is built on first read and cached until disposal.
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

	public class NtNucleusTaskResult : DisposableBase
	{
		/// <summary>
		/// This stays null until NucleusMask is first read, and this object owns and disposes it.
		/// </summary>
		private Fi8Gray							_nucleusMask;

		public Fi8Gray							NucleusMask
		{
			get
			{
				if (_nucleusMask == null)
				{
					// Labels and objects must both be set. Only the first label image sets the
					// mask size, and later changes to either don't rebuild the cached mask.
					SnAssert.NotNull(NucleusLabelsContext, NucleusObjects);
					var		nucleusLabels		= NucleusLabelsContext.Images.First();

					SnAssert.NotNull(nucleusLabels);
					_nucleusMask	= AlysJobMask.GeneratePassMask(nucleusLabels.Size, nucleusLabels, NucleusObjects);
				}
				return _nucleusMask;
			}
		}

		public Fi32LabeledAndSaveFormat			NucleusLabelsContext
		{ get; set; }
		public List<BasicColorObject>			NucleusObjects
		{ get; set; }
		public Fi16GrayAndSaveFormat			Background
		{ get; set; }
		public List<uint>						BackgroundSubHistogram
		{ get; set; }

		/// <summary>
		/// On user-called disposal this frees the mask, labels and background and nulls each one.
		/// NucleusObjects and BackgroundSubHistogram are not disposed.
		/// </summary>
		protected override void Dispose(Boolean userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if (_nucleusMask != null)
					{ _nucleusMask.Dispose(); _nucleusMask = null; }
					if (NucleusLabelsContext != null)
					{ NucleusLabelsContext.Dispose(); NucleusLabelsContext = null; }
					if (Background != null)
					{ Background.Dispose(); Background = null; }
				}
			}
			base.Dispose(userCalled);
		}
	}
}
