using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Exports.Sequences;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	/// <summary>
	/// export format provider for TIFF.
	/// </summary>
	public class TiffExportProvider : ExportFormatProviderBase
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
		public const string Const_OutputFormatDescriptionShort = "TIFF";

		/// <summary>
		/// The output format description (long).
		/// </summary>
		public const string Const_OutputFormatDescriptionLong = "TIFF";

		/// <summary>
		/// The file extension, without the leading '.'.
		/// </summary>
		public const string Const_DotlessExtension = "tif";

		/// <summary>
		/// Owned by this provider and disposed with it.
		/// </summary>
		private Image _image;


		/// <summary>
		/// Image as bytes.
		/// </summary>
		protected override byte[] BaseBytes
		{
			// Bytes are encoded on every read with LZW compression; nothing is cached.
			get { return BaseImage.ToTiff(TiffHandler.TiffCompression.Lzw, false); }
		}

		/// <summary>
		/// Image.
		/// </summary>
		protected override System.Drawing.Image BaseImage
		{
			// The same instance is returned each time; disposing it from outside breaks later
			// reads and the provider's own Dispose.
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
		/// <param name="image"></param>
		/// <param name="typeGroup"></param>
		/// <param name="typeCode"></param>
		/// <param name="imageSourceDescription"></param>
		/// <param name="imageTypeDescription"></param>
		/// <param name="calibration"></param>
		/// <param name="dateTime"></param>
		public TiffExportProvider(Image image, string typeGroup, string typeCode,
			string imageSourceDescription, string imageTypeDescription, ImageCalibration calibration, DateTime? dateTime)
			: base(typeGroup, typeCode, imageSourceDescription, imageTypeDescription, Const_OutputFormatDescriptionLong, Const_DotlessExtension,
				Const_HasBytes, Const_HasImage, Const_HasHdrImage, Const_HasLdrImage, Const_HasMultipleImages, calibration, dateTime)
		{
			SnAssert.NotNull(image);
			_image = image;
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

	} //end of class

} //end of namespace
