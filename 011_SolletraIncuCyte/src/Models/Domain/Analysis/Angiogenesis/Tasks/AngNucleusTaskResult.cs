/*
 * Holds one nucleus analysis output: the detected color objects, their metrics, a background image
 * and its histogram, plus the label images from the base. Disposing releases the background first,
 * then lets the base release the mask and labels. The mask is built on first read from the first
 * label image and the object list, cached in _mask, and returned unchanged after that.
 */
using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	// --------------------------------------------------------
	//
	//	The nucleus analysis task output object.
	//
	// --------------------------------------------------------

	public class AngNucleusTaskResult : AngImageChannelTaskResult
	{
		public	List<BasicColorObject>					Objects { get; set; }
		public AngNucleusMetrics					Metrics { get; set; }

		public Fi16GrayAndSaveFormat					Background { get; set; }
		public List<uint>								BackgroundSubHistogram { get; set; }	// Note: Not saved.

		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if (Background != null)
					{
						Background.Dispose();
						Background			= null;
					}
				}
			}
			base.Dispose(userCalled);
		}

		public override Fi8Gray Mask
		{
			get
			{
				if (null == _mask)
				{
					SnAssert.NotNull(LabelsContext, Objects);

					var image												= LabelsContext.Images.First();
					SnAssert.NotNull(image);

					_mask												= AlysJobMask.GeneratePassMask(image.Size, image, Objects);
				}

				return _mask;
			}
		}
	}
}
