/*
 * Base for images stored per vessel scan position: it keeps the stack identifier, a services
 * object that performs all payload and byte fetches, a retry spec from the base class and a
 * process-definition use config that is not null after construction. Load methods pass the
 * identifier, image type, retry spec and use config to the services together on each request.
 * Static helpers load an image or throw, and wrap pixel buffers by passing a scan pointer, rows,
 * columns and stride. Mask subclasses narrow the image type to a mask type stored as 8-bit gray
 * that reports IsMask as true.
 */
using System;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using System.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IO;
using Solletra.Drawing.Tiffs;

namespace Solletra.IncuCyte.Models.Domain.Images
{

    public abstract class ScanVesselImage : IncuCyteImage,
        IScanVesselImage, IExportFormatProviderHandler
    {
        /// <summary>
        /// When LoadImage reports failure, throws ArgumentException wrapping the load's exception;
        /// otherwise returns the loaded Image.
        /// </summary>
        public static IImage8uC1Data GetAssertedData(ChemoAcquisitionPoreMask p)
        {
            if (!p.LoadImage())
            {
                throw new ArgumentException("LoadImage failed.", p.LoadException);
            }
            return p.Image;
        }

        /// <summary>
        /// Same contract as the pore-mask overload, for phase-contrast images.
        /// </summary>
        public static IImage8uC1Data GetAssertedData(IPhaseContrastImage p)
        {
            if (!p.LoadImage())
            {
                throw new ArgumentException("LoadImage failed.", p.LoadException);
            }
            return p.Image;
        }

        public static Fi8Gray CreateSegmentationMaskSink(IScanVesselImage i)
        {
            return CreateSegmentationMaskSink(i.Info.Size.Size_pixels, i.Tags);
        }

        /// <summary>
        /// Width and height come from the size; tags may be left null.
        /// </summary>
        public static Fi8Gray CreateSegmentationMaskSink(Size imageSizePixels, SnTiffTags snTiffTags = null)
        {
            return new Fi8Gray(imageSizePixels.Width, imageSizePixels.Height, snTiffTags);
        }

        public static Fi32Labeled CreateLabeledMaskSink(IScanVesselImage i)
        {
            var sz = i.Info.Size.Size_pixels;
            return new Fi32Labeled(sz.Width, sz.Height, i.Tags);
        }

        /// <summary>
        /// Rows come from height and columns from width; Convert.ToUInt32 throws OverflowException
        /// for a negative size.
        /// </summary>
        public static Image32uC1Wrapper CreateLabelsWrapper(Size size_pixels, Fi32Labeled labels)
        {
            var rows = Convert.ToUInt32(size_pixels.Height);
            var cols = Convert.ToUInt32(size_pixels.Width);
            return new Image32uC1Wrapper(labels.Scan0, rows, cols, labels.Stride);
        }

        /// <summary>
        /// Loads first so Image is set, then takes size, scale and bias from the image info.
        /// </summary>
        public static FlrImageWrapper CreateWrapper(IColorImage c)
        {
            if (!c.LoadImage())
            {
                throw new ArgumentException("LoadImage failed.", c.LoadException);
            }
            var i = c.Info;
            var s = new ImageSizePixels(i.Size.Size_pixels);
            return CreateWrapper(c.Image, s, i.Scale.Value, i.Bias.Value);
        }

        /// <summary>
        /// A null image gives a null wrapper instead of an exception; height is passed before
        /// width.
        /// </summary>
        public static FlrImageWrapper CreateWrapper(Fi16Gray i, ImageSizePixels s, float scale, float bias)
        {
            if (i == null)
            {
                return null;
            }
            return new FlrImageWrapper(i.Scan0, ToUInt32(s.Height), ToUInt32(s.Width), i.Stride, scale, bias);
        }

        public static uint ToUInt32(int i)
        {
            return Convert.ToUInt32(i);
        }

        public ProcDefImageUseConfig ProcDefUseConfig { get; private set; }

        protected ScanVesselImage(
            ScanVesselImageType aImageType,
            IScanVesselImageServices aServices,
            IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec,
            ProcDefImageUseConfig aProcDefImageUseConfig = null)
            : base(aImageType, aRetrySpec)
        {
            // Services and identifier are required; a null use config becomes None.
            SnAssert.NotNull(aServices, aIdentifier);

            ProcDefUseConfig = ProcDefImageUseConfig.ValueOrDefault(aProcDefImageUseConfig);

            Services = aServices;
            Identifier = aIdentifier;
        }

        public new ScanVesselImageType ImageType
        {
            get
            {
                return (ScanVesselImageType)base.ImageType;
            }
        }

        protected IScanVesselImageServices Services { get; private set; }

        public IScanVesselImageStackIdentifier Identifier { get; private set; }

        public new ScanVesselImageInfo Info
        {
            get
            {
                return (ScanVesselImageInfo)base.Info;
            }
        }

        /// <summary>
        /// Each call fetches through Services; nothing is cached here.
        /// </summary>
        public ScanVesselImagePayload LoadPayloadPure()
        {
            return Services.GetScanVesselImagePayload(Identifier, 
                ImageType, RetrySpec, ProcDefUseConfig);
        }

        protected virtual ScanVesselImagePayloadLite LoadPayloadLitePure()
        {
            return Services.GetScanVesselImagePayloadLite(Identifier, 
                ImageType, RetrySpec, ProcDefUseConfig);
        }

        /// <summary>
        /// Unlike the payload loads, reads swell and site from Info rather than Identifier and adds
        /// the file type.
        /// </summary>
        public byte[] GetOriginalImageBytes()
        {
            return Services.GetScanVesselImageBytes
            (
                Identifier.VesselID,
                Identifier.ScanDateTime,
                Info.Swell, Info.SwellSite,
                ImageType,
                Info.FileType,
                RetrySpec, ProcDefUseConfig
            );
        }
    }

    public abstract class ScanVesselMaskImage : ScanVesselImage
    {
        public new ScanVesselImageMaskType ImageType
        {
            get
            {
                return (ScanVesselImageMaskType)base.ImageType;
            }
        }

        /// <summary>
        /// No use config is passed, so mask images always get None.
        /// </summary>
        protected ScanVesselMaskImage(
            ScanVesselImageMaskType aImageType,
            IScanVesselImageServices aServices,
            IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec) 
            : base(aImageType, aServices, aIdentifier, aRetrySpec)
        {
            // Empty.
        }
    }

    public abstract class ScanVesselImageMaskType : ScanVesselImageType
    {
        public abstract Color BlenderColorDefault { get; }

        /// <summary>
        /// Every mask type uses 8-bit gray storage whatever its channel.
        /// </summary>
        protected ScanVesselImageMaskType(Domain.Images.ChannelTypes.ImageChannelType channelType)
            : base(channelType, new Domain.Images.StorageTypes.Gray8ImageStorageType()) 
        {
            // Noop.
        }

        public override bool IsMask
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed offset 3 for mask types unless a subclass overrides it again.
        /// </summary>
        public override int ImageTypeBlenderGroupOffset0 { get { return 3; } }
    }
}
