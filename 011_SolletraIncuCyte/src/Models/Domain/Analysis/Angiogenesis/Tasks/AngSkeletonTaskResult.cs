using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	// --------------------------------------------------------
	//
	//	The skeleton analysis task output object. This is
	//	a wrapper used to transport skeleton results within
	//	the task analysis environment (i.e., not used from
	//	GUI.) It contains an array of objects that represent
	//	skeleton data.
	//
	// --------------------------------------------------------

	public class AngSkeletonTaskResult : AngImageChannelTaskResult
	{
		public AngSkeletonTaskResult(List<AngTubeObject> objects)
		{
			Objects											= objects;
		}

		#region AngSkeletonTaskResult Members

		public List<AngTubeObject>						Objects { get; set; }

		#endregion
		public override Fi8Gray Mask
		{
			get
			{
				if (null == _mask)
				{
					SnAssert.NotNull(LabelsContext, Objects);

					var image												= LabelsContext.Images.First();
					SnAssert.NotNull(image);

					// The mask is cached, so replacing Objects later does not change an already
					// generated mask.
					_mask												= AlysJobMask.GeneratePassMask(image.Size, image, Objects);
				}

				return _mask;
			}
		}
	}
}
