/*
 * Holds the bright-field channel output of a spheroid task: a labeled image context, the segmented
 * objects, their metrics and flags saying whether color-channel metrics are included. Mask is
 * built on first read from the first labeled image and the current objects, then cached. Update
 * swaps the object list but leaves any cached mask untouched, so a mask read before Update still
 * reflects the earlier objects. User-called disposal releases the mask and the labels context.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using System.Collections.Generic;
using System.Linq;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public class SphBrightFieldChannelTaskResult : SphImageChannelTaskResult
	{
		public Fi8Gray _mask;

		public SphBrightFieldChannelTaskResult(
			Fi32LabeledAndSaveFormat aLabelsContext,
			List<SphBfObject> aObjects,
			SphBfMetrics aMetrics,
			bool aIncludesC1Metrics,
			bool aIncludesC2Metrics)
		{
			LabelsContext = aLabelsContext;
			Objects = aObjects;
			Metrics = aMetrics;
			IncludesC1Metrics = aIncludesC1Metrics;
			IncludesC2Metrics = aIncludesC2Metrics;
		}

		public Fi8Gray Mask
		{
			get
			{
				if (_mask == null)
				{
					// Needs LabelsContext with at least one image: First throws on an empty
					// sequence, and after disposal LabelsContext is null.
					Fi32Labeled label = LabelsContext.Images.First();
					SnAssert.NotNull(label);
					_mask = AlysJobMask.GeneratePassMask(label.Size, label, Objects);
				}
				return _mask;
			}
		}

		public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
		public List<SphBfObject> Objects { get; private set; }

		public void Update(List<SphBfObject> objects)
		{
			Objects = objects;
		}

		public SphBfMetrics Metrics { get; private set; }
		public bool IncludesC1Metrics { get; private set; }
		public bool IncludesC2Metrics { get; private set; }

		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if (_mask != null)
					{
						_mask.Dispose();
						_mask = null;
					}
					if (LabelsContext != null)
					{
						LabelsContext.Dispose();
						LabelsContext = null;
					}
				}
			}
			base.Dispose(userCalled);
		}
	}
}
