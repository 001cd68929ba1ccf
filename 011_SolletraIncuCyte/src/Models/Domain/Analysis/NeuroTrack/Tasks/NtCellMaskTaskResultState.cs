/*
 * Base saved state that holds the cell label images packed into one TIFF byte array, plus the
 * matching file type code.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	using Drawing;
	using Solletra.Drawing.Tiffs;
	using Domain.Images;

	public abstract class NtCellMaskTaskResultState
	{
		public byte[]				Labels;
		public ImageFileTypeCode	LabelsFileType;

		protected NtCellMaskTaskResultState()
		{ }

		/// <summary>
		/// r and its CellLabelsContext must be set. Every image in that context goes into one
		/// multi-directory TIFF along with the context's tags.
		/// </summary>
		protected NtCellMaskTaskResultState(NtNeuriteTaskResult r)
		{
			var		labelsSaveFormat	= r.CellLabelsContext.SaveFormat;

			Labels			= MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.CellLabelsContext.Images, r.CellLabelsContext.Images.Tags);
			LabelsFileType	= IcImageFileType.FromSaveFormat(labelsSaveFormat);
		}
	}
}
