using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using System;
using System.Drawing;
using Solletra.IO;
using System.Drawing.Imaging;
using System.Security.Permissions;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
	/// <summary>
	/// PhaseCalTestImage.
	/// </summary>
	public class PhaseCalTestImage : CalTestImage, Models.Domain.Images.CalTests.IPhaseCalTestImage
	{
		/// <summary>
		/// Stays null until a full image load through DoLoadImage or the other LoadImage overload
		/// sets it.
		/// </summary>
		private CalTestImageInfo _imageInfo;


		/// <summary>
		/// Create a phase cal test image.
		/// </summary>
		/// <param name="aServices"></param>
		/// <param name="aIdentifier"></param>
		/// <param name="aRetrySpec"></param>
		public PhaseCalTestImage(ICalTestImageServices aServices, ICalTestImageStackIdentifier aIdentifier, IReadOnlyRetrySpec aRetrySpec)
			: base(new CalTestPhaseImageType(), aServices, aIdentifier, aRetrySpec)
		{
		}

		/// <summary>
		/// Image.
		/// </summary>
		public Fi8Gray Image
		{
			get;
			protected set;
		}


		/// <summary>
		/// FreeImages.FiBase Image.
		/// </summary>
		protected override FiBase GetFiImage()
		{
			return this.Image;
		}

		/// <summary>
		/// Load the image.
		/// </summary>
		protected override void DoLoadImage()
		{
			CalTestImagePayload payload = LoadPayload();
			_imageInfo = payload.ImageInfo;
			// The bytes are loaded flipped, matching the flip the Gray8 TIFF exporter undoes and
			// redoes.
			Image = LoadFlipFi8Gray(payload.ImageBytes);
		}

		/// <summary>
		/// LoadImage (for CalTests).
		/// </summary>
		/// <param name="info"></param>
		/// <param name="stagePosition"></param>
		/// <param name="imageBytes"></param>
		public void LoadImage(CalTestImageInfo info, string stagePosition, byte[] imageBytes)
		{
			SetAfterLoad(info, stagePosition);
			_imageInfo = info;
			Image = LoadFlipFi8Gray(imageBytes);
		}

		#region IPhaseCalTestImage Members

		/// <summary>
		/// Convert the UI-displayed phase contrast to an engine-acceptable phase contrast in [0.0 f, 1.0 f].
		/// </summary>
		/// <param name="uiValue"></param>
		/// <returns></returns>
		public float ContrastToBlendEngineValue(float uiValue)
		{
			return BlendEngineConversions.PhaseContrast.ContrastToBlendEngineValue(uiValue);
		}

		/// <summary>
		/// Convert the engine-returned phase contrast to a UI-displayed phase contrast.
		/// </summary>
		/// <param name="blendEngineContrastVal"></param>
		/// <returns></returns>
		public float ContrastFromBlendEngineValue(float blendEngineContrastVal)
		{
			return BlendEngineConversions.PhaseContrast.ContrastFromBlendEngineValue(blendEngineContrastVal);
		}

		#endregion IPhaseCalTestImage Members

		#region IExportHandlerParent Members

		/// <summary>
		/// ExportDialogFilter.
		/// </summary>
		public override string ExportDialogFilter
		{
			get
			{
				// Export needs the file type from the loaded info, so it fails when the image was
				// never loaded this way or loading failed.
				if (_imageInfo == null || LoadException != null)
				{
					throw new InvalidOperationException("For CalTest Images, image must be loaded before export");
				}

				return _imageInfo.FileType.GetDefaultFilter();
			}
		}

		/// <summary>
		/// Bytes to export.
		/// </summary>
		public override byte[] ExportBytes
		{
			// Exports the original stored bytes rather than the decoded image, so their format
			// matches the filter above.
			get { return OriginalImageBytes; }
		}

		#endregion IExportHandlerParent Members
	} //end of class
}
