using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using System.Drawing;
using Solletra.IO;
using System.Drawing.Imaging;
using System.Security.Permissions;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
	/// <summary>
	/// ColorCalTestImage.
	/// </summary>
	public class ColorCalTestImage : CalTestImage, Models.Domain.Images.CalTests.IColorCalTestImage
	{
		#region PrivateMembers

		private FloatScaleAndBias _ToCalibratedUnitsScaleAndBias;
		private Fi16Gray _imageRaw;
		private int _opticalFilterWavelength;

		#endregion PrivateMembers

		/// <summary>
		/// Create a color cal test image.
		/// </summary>
		/// <param name="aServices"></param>
		/// <param name="aIdentifier"></param>
		/// <param name="aRetrySpec"></param>
		public ColorCalTestImage(ICalTestImageServices aServices, ICalTestImageStackIdentifier aIdentifier, IReadOnlyRetrySpec aRetrySpec)
			: base(new CalTestColorImageType(), aServices, aIdentifier, aRetrySpec)
		{
		}

		/// <summary>
		/// ToCalibratedUnitsScaleAndBias.
		/// </summary>
		private FloatScaleAndBias ToCalibratedUnitsScaleAndBias
		{
			get
			{
				// Loads the lite payload only once and skips it after a load error, so this may
				// still return null.
				if (_ToCalibratedUnitsScaleAndBias == null && !HasLoadException)
				{
					LazyLoadPayloadLiteSafe();
				}
				return _ToCalibratedUnitsScaleAndBias;
			}

			set { _ToCalibratedUnitsScaleAndBias = value; }
		}

		/// <summary>
		/// Image.
		/// </summary>
		public Fi16Gray Image
		{
			get { return _imageRaw; }
		}

		/// <summary>
		/// Image.
		/// </summary>
		protected override FiBase GetFiImage()
		{
			return this.Image;
		}

		/// <summary>
		/// OpticalFilterWavelength.
		/// </summary>
		public int OpticalFilterWavelength
		{
			get { return _opticalFilterWavelength; }
		}


		/// <summary>
		/// Load the image.
		/// </summary>
		protected override void DoLoadImage()
		{
			CalTestImagePayload payload = LoadPayload();
			_imageRaw = LoadFlipFi16Gray(payload.ImageBytes);
		}

		/// <summary>
		/// Load the payload.
		/// </summary>
		/// <returns></returns>
		protected override CalTestImagePayload LoadPayload()
		{
			CalTestImagePayload payload = base.LoadPayload();
			// Scale and bias must come after base.LoadPayload, which sets the Info they are read
			// from.
			ToCalibratedUnitsScaleAndBias = new FloatScaleAndBias(Info.Scale.Value, Info.Bias.Value);
			// A fixed value is assigned whatever the payload holds.
			_opticalFilterWavelength = 500;
			return payload;
		}

		#region IColorCalTestImage Members

		#region IBlenderColor1Image Members

		/// <summary>
		/// ChannelColor.
		/// </summary>
		public System.Drawing.Color ChannelColor
		{
			get { return System.Drawing.Color.White; }
		}

		#endregion IBlenderColor1Image Members

		#endregion IColorCalTestImage Members

		#region IExportHandlerParent Members

		/// <summary>
		/// ExportDialogFilter.
		/// </summary>
		public override string ExportDialogFilter
		{
			// Fixed to TIFF whatever the source file type, since export bytes are always produced
			// by the provider below.
			get { return "TIFF Images (*.tif;*.tiff)|*.tif;*.tiff"; }
		}

		/// <summary>
		/// Bytes to export.
		/// </summary>
		public override byte[] ExportBytes
		{
			get
			{
				// A new provider is built for each read and is not disposed here; the scale and
				// bias may be null if loading failed.
				IExportFormatProvider provider = new ScaleAndBiasTransformedFloat32RawExportProvider(Image,
					"color_led_calibrated", "color_led_calibrated_raw", "N/A", this.ImageType.FriendlyName + " calibrated",
					ToCalibratedUnitsScaleAndBias);
				return provider.Bytes;
			}
		}

		#endregion IExportHandlerParent Members

		#region IBlenderColorImage Members

		/// <summary>
		/// HasBacksubImageLoadException.
		/// </summary>
		public bool HasBacksubImageLoadException
		{
			get { return false; } //not using a backsub image, so the load exception would be null, thus:
		}

		/// <summary>
		/// IsUsingBacksub.
		/// </summary>
		public bool IsUsingBacksub
		{
			get { return false; } //always no backsub for cal test images
		}

		/// <summary>
		/// IsBlendEngineBindLegal.
		/// </summary>
		public bool IsBlendEngineBindLegal
		{
			get { return !HasLoadException; }
		}

		#endregion IBlenderColorImage Members
	} //end of class
}
