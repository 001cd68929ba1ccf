using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;
using System.Linq;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	/// <summary>
	/// Result for one fluorescence channel. It owns the labels, the cached pass mask and the
	/// background image.
	/// </summary>
	public class SphColorChannelTaskResult : SphImageChannelTaskResult
	{
		private Fi8Gray _mask;

		public SphColorChannelTaskResult(Fi32LabeledAndSaveFormat aLabelsContext, List<BasicColorObject> aObjects, SphColorMetrics aMetrics, Fi16GrayAndSaveFormat aBackground, List<uint> aBackgroundSubHistogram)
		{
			LabelsContext = aLabelsContext;
			ColorObjects = aObjects;
			Metrics = aMetrics;
			Background = aBackground;
			BackgroundSubHistogram = aBackgroundSubHistogram;
		}

		/// <summary>
		/// Returns null, and leaves nothing cached, when labels, images or objects are missing, so
		/// the next read tries again. Callers must handle null.
		/// </summary>
		public Fi8Gray Mask
		{
			get
			{
				if (_mask == null)
				{
					if (LabelsContext != null && LabelsContext.Images != null)
					{
						if (ColorObjects != null) //these could be empty due to a fault (e.g. imaging error, missing image file in the ScanVesselImageStack, test file error)
						{
							// Images being non-null does not mean it has any entries; First()
							// throws on an empty stack.
							Fi32Labeled label = LabelsContext.Images.First();
							SnAssert.NotNull(label);
							_mask = AlysJobMask.GeneratePassMask(label.Size, label, ColorObjects);
						}
					}
				}
				return _mask;
			}
		}

		public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
		public List<BasicColorObject> ColorObjects { get; private set; }

		/// <summary>
		/// Replaces the objects only. A mask already cached keeps the old objects.
		/// </summary>
		public void Update(List<BasicColorObject> objects)
		{
			ColorObjects = objects;
		}

		public SphColorMetrics Metrics { get; private set; }

		#region Persistance mask Methods

		/// <summary>
		/// Labels, objects and metrics are exactly what the state snapshot serializes. Keep this
		/// set in step with SphColorChannelTaskResultState.
		/// </summary>
		private object[] MaskItemSet
		{
			get { return new object[] {LabelsContext, ColorObjects, Metrics}; }
		}

		/// <summary>
		/// has the complete set of items needed to persist the task result sufficiently to reproduce the Mask
		/// </summary>
		public bool HasCompletePersistanceMaskItemSet
		{
			get { return !Sn.AnyNull(MaskItemSet); }
		}

		/// <summary>
		/// has a consistent set of items needed to persist the task result sufficiently to reproduce the Mask
		/// </summary>
		public bool HasInconsistentPersistanceMaskItemSet
		{
			// True when some of the three items are null and others are not. All present and all
			// absent both count as consistent.
			get { return !Sn.NullMatch(MaskItemSet); }
		}

		#endregion

		public Fi16GrayAndSaveFormat Background { get; private set; }
		public List<uint> BackgroundSubHistogram { get; private set; }

		/// <summary>
		/// Background is owned here too and is freed with the labels and the mask.
		/// </summary>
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
					if(LabelsContext != null)
					{
						LabelsContext.Dispose();
						LabelsContext = null;
					}
					if (Background != null)
					{
						Background.Dispose();
						Background = null;
					}
				}
			}
			base.Dispose(userCalled);
		}
	}
}
