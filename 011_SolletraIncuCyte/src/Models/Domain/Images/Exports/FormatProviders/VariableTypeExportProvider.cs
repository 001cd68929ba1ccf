using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Exports.Sequences;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	/// <summary>
	/// export format provider for a type unknown at compile time.
	/// </summary>
	public class VariableTypeExportProvider : ExportFormatProviderBase
	{
		/// <summary>
		/// Does this provide bytes?
		/// </summary>
		public const bool Const_HasBytes = true;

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
		/// Bytes are held as given and returned unchanged, so their format is whatever the caller
		/// declared through the extension and description.
		/// </summary>
		private byte[] _baseBytes;


		/// <summary>
		/// Image as bytes.
		/// </summary>
		protected override byte[] BaseBytes
		{
			get { return _baseBytes; }
		}

		/// <summary>
		/// Image.
		/// </summary>
		protected override System.Drawing.Image BaseImage
		{
			get 
			{
				// HasImage reflects the canLoadAsImage flag passed at construction; the bytes are
				// not checked.
				if (!HasImage)
				{
					throw new InvalidOperationException("This IExportFormatProvider cannot produce an image.");
				}
				// A new Bitmap is decoded on every read and the caller owns it.
				// The stream must stay open for the lifetime of the Bitmap.
				System.IO.MemoryStream ms = new System.IO.MemoryStream(BaseBytes);
				return new Bitmap(ms);
			}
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
			get { throw new InvalidOperationException("This IExportFormatProvider does not have an image."); }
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
		/// <param name="bytes"></param>
		/// <param name="typeGroup"></param>
		/// <param name="typeCode"></param>
		/// <param name="imageSourceDescription"></param>
		/// <param name="imageTypeDescription"></param>
		/// <param name="outputFormatDescriptionLong"></param>
		/// <param name="dotlessExtension"></param>
		/// <param name="calibration"></param>
		/// <param name="dateTime"></param>
		/// <param name="canLoadAsImage"></param>
		public VariableTypeExportProvider(byte[] bytes, string typeGroup, string typeCode,
			string imageSourceDescription, string imageTypeDescription, string outputFormatDescriptionLong, string dotlessExtension,
			ImageCalibration calibration, DateTime? dateTime, bool canLoadAsImage)
			: base(typeGroup, typeCode, imageSourceDescription, imageTypeDescription, outputFormatDescriptionLong, dotlessExtension,
				Const_HasBytes, canLoadAsImage, Const_HasHdrImage, Const_HasLdrImage, Const_HasMultipleImages, calibration, dateTime)
		{
			// The bytes are not copied here, so later changes to the caller's array show through
			// BaseBytes.
			SnAssert.NotNull(bytes);
			_baseBytes = bytes;
		}

	} //end of class

} //end of namespace
