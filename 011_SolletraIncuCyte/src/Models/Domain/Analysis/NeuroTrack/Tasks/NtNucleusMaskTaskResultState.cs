/*
 * Saved state of a nucleus result: the label images are packed into one TIFF byte array, the save
 * format becomes a file type code, and the object list is kept.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Solletra.Drawing.Tiffs;
	using Domain.Images;
	using Domain.Jobs.SegmentColor;

	public class NtNucleusMaskTaskResultState
	{
		public byte[]							Labels;
		public ImageFileTypeCode				LabelsFileType;
		public List<BasicColorObject>			Objects;

		public NtNucleusMaskTaskResultState()
		{ }

		/// <summary>
		/// NucleusLabelsContext must be non-null. The background image and its histogram are not
		/// carried into this state.
		/// </summary>
		public NtNucleusMaskTaskResultState(NtNucleusTaskResult r)
		{
			var		labelsSaveFormat	= r.NucleusLabelsContext.SaveFormat;

			Labels			= MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.NucleusLabelsContext.Images, r.NucleusLabelsContext.Images.Tags);
			LabelsFileType	= IcImageFileType.FromSaveFormat(labelsSaveFormat);
			Objects			= r.NucleusObjects;
		}
	}
}
