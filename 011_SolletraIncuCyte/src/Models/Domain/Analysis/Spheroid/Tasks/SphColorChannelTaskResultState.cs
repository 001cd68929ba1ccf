/*
 * Persistable snapshot of a color channel result, built the same way as the bright-field state.
 * Labels become a multi-directory TIFF byte array with the save format mapped to a file type code,
 * Metrics is rebuilt through its constructor, and Objects points at the result's ColorObjects
 * list.
 */
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public class SphColorChannelTaskResultState
	{
		public byte[] Labels;
		public ImageFileTypeCode LabelsFileType;
		public List<BasicColorObject> Objects;
		public SphColorMetrics Metrics;

		public SphColorChannelTaskResultState()
		{
		}

		/// <summary>
		/// SphTaskResultState calls this only when HasCompletePersistanceMaskItemSet is true, so
		/// LabelsContext and Metrics are non-null here.
		/// </summary>
		public SphColorChannelTaskResultState(SphColorChannelTaskResult r)
		{
			SaveFormat32BitLabeled fmt = r.LabelsContext.SaveFormat;
			Labels = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);
			LabelsFileType = IcImageFileType.FromSaveFormat(fmt);
			Objects = r.ColorObjects;
			Metrics = new SphColorMetrics(r.Metrics);
		}
	}
}
