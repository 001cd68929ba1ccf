/*
 * Persistable snapshot of a bright-field channel result: the label images and their tags are
 * compiled into one multi-directory TIFF byte array, and the save format is mapped to a file type
 * code. Metrics are rebuilt through the SphBfMetrics constructor, while Objects points at the same
 * list as the result.
 */
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Images;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public class SphBrightFieldChannelTaskResultState
	{
		public byte[] Labels;
		public ImageFileTypeCode LabelsFileType;
		public List<SphBfObject> Objects;
		public SphBfMetrics Metrics;

		public SphBrightFieldChannelTaskResultState()
		{
		}

		/// <summary>
		/// Reads r.LabelsContext, so it must run before r is disposed, since disposal sets it to
		/// null.
		/// </summary>
		public SphBrightFieldChannelTaskResultState(SphBrightFieldChannelTaskResult r)
		{
			SaveFormat32BitLabeled fmt = r.LabelsContext.SaveFormat;
			Labels = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);
			LabelsFileType = IcImageFileType.FromSaveFormat(fmt);
			Metrics = new SphBfMetrics(r.Metrics);
			Objects = r.Objects;
		}
	}
}
