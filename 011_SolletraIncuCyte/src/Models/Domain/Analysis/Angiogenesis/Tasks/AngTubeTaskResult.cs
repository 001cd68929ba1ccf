using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	// --------------------------------------------------------
	//
	//	The tube analysis task output object. This is
	//	an object used to transport tube image analysis between
	//	stages of the analysis pipeline. Note that it contains
	//	fields that are obviously never serialized, like the bitmap.
	//	When we create a persistence state we specifically ensure
	//	that the code does not include the background estimate.
	//
	// --------------------------------------------------------

	public class AngTubeTaskResult : AngImageChannelTaskResult
	{
		public List<AngTubeObject>						Objects { get; set; }
		public AngTubeMetrics						Metrics { get; set; }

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

					// Computed once from labels and objects and cached until disposal.
					_mask												= AlysJobMask.GeneratePassMask(image.Size, image, Objects);
				}

				return _mask;
			}
		}
	}
}
