using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IO;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
	/// <summary>
	/// Cal Test image.
	/// </summary>
	public abstract class CalTestImage : IncuCyteImage
	{
		/// <summary>
		/// The cal test image services.
		/// </summary>
		protected ICalTestImageServices Services
		{
			get;
			private set;
		}

		/// <summary>
		/// The identifier for this cal test image.
		/// </summary>
		public ICalTestImageStackIdentifier Identifier
		{
			get;
			private set;
		}

		/// <summary>
		/// The image type.
		/// </summary>
		public new CalTestImageType ImageType
		{
			get { return (CalTestImageType)base.ImageType; }
		}

		/// <summary>
		/// The typed Info.
		/// </summary>
		public new CalTestImageInfo Info
		{
			get { return (CalTestImageInfo)base.Info; }
		}

		/// <summary>
		/// ExportDialogFilter.
		/// </summary>
		public abstract string ExportDialogFilter
		{
			get;
		}

		/// <summary>
		/// Bytes to export.
		/// </summary>
		public abstract byte[] ExportBytes
		{
			get;
		}


		/// <summary>
		/// Create a cal test image.
		/// </summary>
		/// <param name="aImageType"></param>
		/// <param name="aServices"></param>
		/// <param name="aIdentifier"></param>
		/// <param name="aRetrySpec"></param>
		protected CalTestImage(CalTestImageType aImageType, ICalTestImageServices aServices, 
			ICalTestImageStackIdentifier aIdentifier, IReadOnlyRetrySpec aRetrySpec)
			: base(aImageType, aRetrySpec)
		{
			SnAssert.NotNull(aServices, aIdentifier);
			this.Services = aServices;
			this.Identifier = aIdentifier;
		}


		/// <summary>
		/// WPF-compatabile conversion for phase (from FreeImages.Fi8Gray).
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public static Solletra.Drawing.IImage8uC1Data CreateWrapper(IPhaseContrastImage p)
		{
			// A load failure is rethrown with the load exception as its inner exception.
			if (!p.LoadImage())
			{
				throw new ArgumentException("LoadImage failed.", p.LoadException);
			}
			return p.Image;
		}

		/// <summary>
		/// WPF-compatabile conversion for color (from FreeImages.Fi16Gray).
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static Solletra.Drawing.FlrImageWrapper CreateWrapper(IColorImage c)
		{
			if (!c.LoadImage())
			{
				throw new ArgumentException("LoadImage failed.", c.LoadException);
			}
			ScanVesselImageInfo vinfo = c.Info;
			System.Drawing.Size size = vinfo.Size.Size_pixels;
			Fi16Gray bmp = c.Image;
			// The wrapper takes the raw pixel pointer and stride, so the Fi16Gray must stay alive
			// and unmoved while the wrapper is used.
			return new FlrImageWrapper(bmp.Scan0, ToUInt32(size.Height), ToUInt32(size.Width), bmp.Stride,
				vinfo.Scale.Value, vinfo.Bias.Value);
		}

		private static uint ToUInt32(int i)
		{
			return Convert.ToUInt32(i);
		}


		/// <summary>
		/// Load the payload.
		/// </summary>
		/// <returns></returns>
		protected virtual CalTestImagePayload LoadPayload()
		{
			CalTestImagePayload payload = Services.GetCalTestImageImagePayload(this.Identifier, this.ImageType, this.RetrySpec);
			CalTestImageInfo info = payload.ImageInfo;
			// Cal test images have no stage position, so "N/A" is recorded.
			SetAfterLoad(info, "N/A");
			return payload;
		}

		/// <summary>
		/// Load the payload lite.
		/// </summary>
		protected override void DoLoadPayloadLite()
		{
			CalTestImagePayloadLite payload = Services.GetCalTestImageImagePayloadLite(this.Identifier, this.ImageType, this.RetrySpec);
			SetAfterLoad(payload.ImageInfo, "N/A");
		}

		/// <summary>
		/// A cal test image exports only its layer of the composite; its own file goes out through
		/// ExportBytes.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable)
		{
			return CommonExportFormatProviderDescriptions(ImageType.TypeCode.ToString().ToLower(), blendedImageAvailable);
		}

		public override IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader)
		{
			SnAssert.NotNull(description, blenderDelayLoader);
			if (Info == null) return null;
			Image blendedImage = null;
			IExportBlenderHeadless blender = blenderDelayLoader.CreateExportAdjustedImageCopyHeadless(ImageType);
			if (blender != null)
			{
				blendedImage = blender.GetBlendedImage(true);
				blender.ClearContext();
			}
			return CommonExportFormatProvider(description, ImageCalibration.FromMicrons(Info.Size.MicronsPerPixel), Info.DateTime, blendedImage);
		}

		/// <summary>
		/// Original Image Bytes.
		/// </summary>
		public byte[] OriginalImageBytes
		{
			// Each read calls the services again; it also reads Info.FileType, so the info must
			// already be loaded.
			get { return Services.GetCalTestImageBytes(this.Identifier.CalTestID, this.Identifier.TestType, this.ImageType.TypeCode, this.Info.FileType,
				this.Identifier.CalTestImageSiteFilePrefix, RetrySpec); }
		}
	} //end of class
}
