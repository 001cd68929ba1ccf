using Solletra.Drawing;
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
	public class Gray8TiffExportProvider : ExportFormatProviderBase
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
		public const bool Const_HasLdrImage = true;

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
		public const string Const_OutputFormatDescriptionLong = "8-bit grayscale TIFF";

		/// <summary>
		/// The file extension, without the leading '.'.
		/// </summary>
		public const string Const_DotlessExtension = "tif";

		/// <summary>
		/// Owned by this provider and disposed with it.
		/// </summary>
		private Fi8Gray _baseLdrImage;
		

		/// <summary>
		/// Image as bytes.
		/// </summary>
		protected override byte[] BaseBytes
		{
			get
			{
				// The image is flipped, saved, then flipped back so the stored copy ends in its
				// original orientation; both flips must stay paired, and an exception between them
				// leaves it flipped.
				BaseLdrImage.FlipVertical();
				// The flip before saving and the flip after it are required around this call, so
				// its orientation depends on both.
				byte[] bytes = BaseLdrImage.SaveToMemory(SaveFormat8BitGray.TiffLZW, true, TiffHandler.TiffCompression.Lzw, false);
				BaseLdrImage.FlipVertical();
				return bytes;
			}
		}

		/// <summary>
		/// Image.
		/// </summary>
		protected override Image BaseImage
		{
			get
			{
				// The same flip pairing as BaseBytes applies here; the bitmap is taken while
				// flipped and the source is restored right after.
				BaseLdrImage.FlipVertical();
				Bitmap bmp = BaseLdrImage.GetBitmap();
				BaseLdrImage.FlipVertical();
				return bmp;
			}
		}

		/// <summary>
		/// LDR Image.
		/// </summary>
		protected override Fi8Gray BaseLdrImage
		{
			get { return _baseLdrImage; }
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
		/// <param name="ldr"></param>
		/// <param name="typeGroup"></param>
		/// <param name="typeCode"></param>
		/// <param name="imageSourceDescription"></param>
		/// <param name="imageTypeDescription"></param>
		/// <param name="calibration"></param>
		/// <param name="dateTime"></param>
		public Gray8TiffExportProvider(Fi8Gray ldr, string typeGroup, string typeCode,
			string imageSourceDescription, string imageTypeDescription, ImageCalibration calibration, DateTime? dateTime)
			: base(typeGroup, typeCode, imageSourceDescription, imageTypeDescription, Const_OutputFormatDescriptionLong, Const_DotlessExtension,
				Const_HasBytes, Const_HasImage, Const_HasLdrImage, Const_HasHdrImage, Const_HasMultipleImages, calibration, dateTime)
		{
			SnAssert.NotNull(ldr);
			_baseLdrImage = ldr;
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
					_baseLdrImage.Dispose();
					_baseLdrImage = null;
				}
			}
			base.Dispose(userCalled);
		}

	} //end of class

} //end of namespace
