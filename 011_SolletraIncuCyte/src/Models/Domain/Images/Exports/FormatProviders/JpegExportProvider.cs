using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Exports.Sequences;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	/// <summary>
	/// export format provider for JPEG.
	/// </summary>
	public class JpegExportProvider : ExportFormatProviderBase
	{
		/// <summary>
		/// Does this provide bytes?
		/// </summary>
		public const bool Const_HasBytes = true;

		/// <summary>
		/// Does this provide an image?
		/// </summary>
		public const bool Const_HasImage = true;

		/// <summary>
		/// Does this provide an LDR image?
		/// </summary>
		public const bool Const_HasLdrImage = false;

		/// <summary>
		/// Does this provide an HDR image?
		/// </summary>
		public const bool Const_HasHdrImage = false;

		/// <summary>
		/// Does this provide multiple images?
		/// </summary>
		public const bool Const_HasMultipleImages = false;

		/// <summary>
		/// The number of images provided by this ISequenceItem.
		/// </summary>
		public const int Const_NumberOfImages = 1;

		/// <summary>
		/// The output format description (short).
		/// </summary>
		public const string Const_OutputFormatDescriptionShort = "JPEG";

		/// <summary>
		/// The output format description (long).
		/// </summary>
		public const string Const_OutputFormatDescriptionLong = "JPEG";

		/// <summary>
		/// The file extension, without the leading '.'.
		/// </summary>
		public const string Const_DotlessExtension = "jpg";

		/// <summary>
		/// Owned by this provider and disposed with it.
		/// </summary>
		private Image _image;
		/// <summary>
		/// Defaults to 90, matching the quality the shorter constructor passes on.
		/// </summary>
		private int _jpegQuality = IncuCyteConstants.Exports.Images.JpegDefaultQuality;


		/// <summary>
		/// Image as bytes.
		/// </summary>
		protected override byte[] BaseBytes
		{
			// Encoded on every read with the quality in effect at that moment, so SetJpegQuality
			// changes later byte output.
			get { return _image.ToJpeg(_jpegQuality); }
		}

		/// <summary>
		/// Image.
		/// </summary>
		protected override System.Drawing.Image BaseImage
		{
			get { return _image; }
		}

		/// <summary>
		/// LDR Image.
		/// </summary>
		protected override Fi8Gray BaseLdrImage
		{
			get { throw new InvalidOperationException("This IExportFormatProvider does not have an ldr image."); }
		}

		/// <summary>
		/// HDR Image.
		/// </summary>
		protected override Fi16Gray BaseHdrImage
		{
			get { throw new InvalidOperationException("This IExportFormatProvider does not have an hdr image."); }
		}

		/// <summary>
		/// Multiple images.
		/// </summary>
		protected override IEnumerable<ISequenceItem> BaseMultipleImages
		{
			get { throw new InvalidOperationException("This IExportFormatProvider does not have multiple images."); }
		}


		/// <summary>
		/// Main ctr
		/// </summary>
		/// <param name="typeGroup"></param>
		/// <param name="typeCode"></param>
		/// <param name="sourceDescription"></param>
		/// <param name="imageDescription"></param>
		/// <param name="calibration"></param>
		/// <param name="dateTime"></param>
		public JpegExportProvider(Image image, string typeGroup, string typeCode,
			string sourceDescription, string imageDescription, ImageCalibration calibration, DateTime? dateTime)
			: this(image, typeGroup, typeCode, sourceDescription, imageDescription, calibration, dateTime, IncuCyteConstants.Exports.Images.JpegDefaultQuality)
		{
		}


		/// <summary>
		/// Main ctr
		/// </summary>
		/// <param name="image"></param>
		/// <param name="typeGroup"></param>
		/// <param name="typeCode"></param>
		/// <param name="imageSourceDescription"></param>
		/// <param name="imageTypeDescription"></param>
		/// <param name="calibration"></param>
		/// <param name="dateTime"></param>
		/// <param name="jpegQuality"></param>
		public JpegExportProvider(Image image, string typeGroup, string typeCode,
			string imageSourceDescription, string imageTypeDescription, ImageCalibration calibration, DateTime? dateTime, int jpegQuality)
			: base(typeGroup, typeCode, imageSourceDescription, imageTypeDescription, 
					Const_OutputFormatDescriptionLong, Const_DotlessExtension,
					Const_HasBytes, Const_HasImage, Const_HasHdrImage, Const_HasLdrImage, Const_HasMultipleImages, calibration, dateTime)
		{
			SnAssert.NotNull(image);
			_image = image;
			// The quality is stored as given, with no range check here.
			_jpegQuality = jpegQuality;
		}


		/// <summary>
		/// Dispose.
		/// </summary>
		/// <param name="userCalled"></param>
		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					// The provider takes ownership of the image passed to the constructor.
					_image.Dispose();
					_image = null;
				}
			}
			base.Dispose(userCalled);
		}


		/// <summary>
		/// Set the JPEG quality.
		/// </summary>
		/// <param name="jpegQuality"></param>
		public void SetJpegQuality(int jpegQuality)
		{
			// Rejects changes after disposal, since the image is already gone by then.
			base.AssertNotDisposed();
			this._jpegQuality = jpegQuality;
		}

	} //end of class

} //end of namespace
