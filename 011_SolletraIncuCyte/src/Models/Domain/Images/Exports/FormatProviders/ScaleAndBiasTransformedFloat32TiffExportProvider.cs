using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Exports.Sequences;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	/// <summary>
	/// provides image data in 32 bit float TIFF format.
	/// </summary>
	public class ScaleAndBiasTransformedFloat32TiffExportProvider : ExportFormatProviderBase
	{
		/// <summary>
		/// Does this provide bytes?
		/// </summary>
		public const bool Const_HasBytes = true;

		/// <summary>
		/// Does this provide an image?
		/// </summary>
		public const bool Const_HasImage = false;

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
		public const string Const_OutputFormatDescriptionLong = "32-bit floating-point TIFF";

		/// <summary>
		/// The file extension, without the leading '.'.
		/// </summary>
		public const string Const_DotlessExtension = "tif";

		private Fi16Gray _baseHdrImage;
		private FloatScaleAndBias _scaleAndBias;
		private Tuple<float, float> _colorBlendChannelIntensities;

		/// <summary>
		/// Image as bytes.
		/// </summary>
		protected override byte[] BaseBytes
		{
			get
			{
				// Four bytes per pixel, one 32-bit float each; a 1000 x 800 image needs 3,200,000
				// bytes, written row by row with x varying fastest.
				byte[] bytes = new byte[4 * _baseHdrImage.Width * _baseHdrImage.Height];
				SdrScaleAndBiasTransform uiScaleBiasTransform = new SdrScaleAndBiasTransform(_scaleAndBias);
				using (BinaryWriter bw = new BinaryWriter(new MemoryStream(bytes)))
				{
					int width = _baseHdrImage.Width;
					int height = _baseHdrImage.Height;
					// When the image reports replaced colors for 0xFFFF and 0x0000, zero is
					// treated like 0xFFFF below and not passed through the transform.
					bool compressed = _baseHdrImage.IsReplacedColors(0xFFFF, 0x0000);
					for (int y = 0; y < height; y++)
					{
						for (int x = 0; x < width; x++)
						{ 
							ushort dp = _baseHdrImage.GetPixel(x, y);
							// Marked pixels (0xFFFF, and 0x0000 when replaced) are written as
							// float.Epsilon instead of a transformed value, so they stay
							// distinguishable from real data.
							if (dp == 0xFFFF 
								|| (compressed && dp == 0x0000))
							{
								bw.Write(float.Epsilon);
							}
							else
							{
								// BinaryWriter writes each float little-endian, so the buffer
								// layout depends on that byte order when handed to the TIFF
								// writer.
								bw.Write(uiScaleBiasTransform.ToFloat(dp));
							}
						}
					}
				}
				// Tags from the source image are carried into the output alongside the freshly
				// built Float32 tags.
				SnTiffTags tags = new SnTiffTags(_baseHdrImage.Tags);
				double[] channelIntensities = null;
				double[] channelOpacities = null;
				// Intensity and opacity are only written when a blend pair was supplied; otherwise
				// both arrays stay null.
				if (_colorBlendChannelIntensities != null)
				{
					channelIntensities = new double[] { Convert.ToDouble(_colorBlendChannelIntensities.Item1) };
					channelOpacities = new double[] { Convert.ToDouble(_colorBlendChannelIntensities.Item2) };
				}
				// The tags declare Float32 and the source width and height, so they must match the
				// 4-byte-per-pixel buffer built above.
				TiffHandler.TiffTags tiffTags = SnTiffHandler.CreateTiffTags(
					SnTiffHandler.TiffImageType.Float32, _baseHdrImage.Width, _baseHdrImage.Height,
					_baseHdrImage.XResolution, _baseHdrImage.YResolution, channelIntensities, channelOpacities);
				return SnTiffHandler.WriteSnMainTiffFile(bytes, tiffTags, tags,
					TiffHandler.TiffCompression.Lzw, false);
			}
		}

		/// <summary>
		/// Image.
		/// </summary>
		protected override Image BaseImage
		{
			// This provider only yields bytes; the base Image property returns null first because
			// HasImage is false.
			get { throw new InvalidOperationException("This IExportFormatProvider does not have an image."); }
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
			// Returned for internal use, but the public HdrImage yields null because
			// Const_HasHdrImage is false.
			get { return _baseHdrImage; }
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
		/// <param name="hdr"></param>
		/// <param name="typeGroup"></param>
		/// <param name="typeCode"></param>
		/// <param name="imageSourceDescription"></param>
		/// <param name="imageTypeDescription"></param>
		/// <param name="scaleAndBias">scale bias</param>
		/// <param name="colorBlendChannelIntensities">color blend channel intensities</param>
		public ScaleAndBiasTransformedFloat32TiffExportProvider(Fi16Gray hdr, string typeGroup, string typeCode,
			string imageSourceDescription, string imageTypeDescription, FloatScaleAndBias scaleAndBias, Tuple<float, float> colorBlendChannelIntensities)
			: base(typeGroup, typeCode, imageSourceDescription, imageTypeDescription, Const_OutputFormatDescriptionLong, Const_DotlessExtension,
				Const_HasBytes, Const_HasImage, Const_HasHdrImage, Const_HasLdrImage, Const_HasMultipleImages, null, null)
		{
			// The blend intensities may be null; only the image and scale-and-bias are required.
			SnAssert.NotNull(hdr, scaleAndBias);
			_baseHdrImage = hdr;
			_scaleAndBias = scaleAndBias;
			_colorBlendChannelIntensities = colorBlendChannelIntensities;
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
					// The provider owns the HDR image and disposes it, so callers must not dispose
					// or reuse it afterwards.
					_baseHdrImage.Dispose();
					_baseHdrImage = null;
				}
			}
			base.Dispose(userCalled);
		}

	} //end of class

} //end of namespace
