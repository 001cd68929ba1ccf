/*
 * Builds the exportable images of one vessel, with an optional job, at a chosen scan time and
 * site, together with the export format descriptions and providers over them. Load turns each
 * image type into a primary image and merges the blended-composite descriptions, present when a
 * blender is attached, with each image's own descriptions. It wraps everything in an
 * ImageExportProviderState that keeps a reference back to this object. The fields _images,
 * _descriptions and _identifier hold the last load, and ExportFormatProvider reads them, so
 * providers created after a later Load use the newer stack.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
    /// <summary>
    /// Builds, for one vessel (and job), the image stack of each site and time to export and the
    /// export formats its images offer. Each Load replaces the stack the providers come from.
    /// </summary>
    public class ImageExportProvider
    {
        private readonly CubeColorSet _cubeColors;
        private readonly int _vesselID;
        private readonly Job _job;
        private readonly ImageSize _imageSize;
        private readonly IEnumerable<ImageType> _imageTypes;
        private readonly IEnumerable<VesselUnmixPair> _unmixPairs;
        private readonly RectangleF _initialSourceRect;
        private readonly IScanVesselImageFactory _scanVesselImageFactory;
        private readonly IJobImageFactory _jobImageFactory;
        private readonly IImageExportApi _imageExportApi;
        private readonly ImageMarkExportContext _imageMarkExportContext;
        private readonly AcquisitionType _acquisitionType;

        /// <summary>
        /// Both lists start empty. Before the first Load, descriptions come back empty and every
        /// non-blended provider lookup gives null.
        /// </summary>
        private List<IPrimaryImage> _images = new List<IPrimaryImage>();
        private List<GenericImageFormatProviderDescription> _descriptions = new List<GenericImageFormatProviderDescription>();
        /// <summary>
        /// Null until Load runs. BlendedCompositeProvider reads its scan time, so that call needs a
        /// Load first.
        /// </summary>
        private ScanVesselImageStackIdentifier _identifier;

        public ImageExportProvider(CubeColorSet cubeColors, int vesselID, Job job, ImageSize imageSize,
            IEnumerable<ImageType> imageTypes, IEnumerable<VesselUnmixPair> unmixPairs, RectangleF initialSourceRect,
            IScanVesselImageFactory scanVesselImageFactory, IJobImageFactory jobImageFactory,
            IImageExportApi imageExportApi, ImageMarkExportContext imageMarkExportContext, AcquisitionType acquisitionType)
        {
            // The job and jobImageFactory are not asserted. A null job gives stack ID 0 and no
            // ProcDef for the format descriptions.
            SnAssert.NotNull(cubeColors, imageSize, imageTypes, scanVesselImageFactory, imageExportApi, acquisitionType);
            _cubeColors = cubeColors;
            _vesselID = vesselID;
            _job = job;
            _imageSize = imageSize;
            _imageTypes = imageTypes;
            // A null unmix list is stored as empty, so the image-type calls always receive a
            // sequence.
            _unmixPairs = unmixPairs ?? Enumerable.Empty<VesselUnmixPair>();
            _initialSourceRect = initialSourceRect;
            _scanVesselImageFactory = scanVesselImageFactory;
            _jobImageFactory = jobImageFactory;
            _imageExportApi = imageExportApi;
            _imageMarkExportContext = imageMarkExportContext;
            _acquisitionType = acquisitionType;
        }

        /// <summary>
        /// Renders the adjusted (blended) images; without it only the original formats are offered.
        /// </summary>
        public BlenderExportDelayLoader BlenderDelayLoader { get; set; }

        /// <summary>
        /// Creates the images of one site at one time. With descriptionsOnly the format providers are
        /// built when first asked for; otherwise all of them are built now.
        /// </summary>
        public ImageExportProviderState Load(ImageStackTimeSpace timeSpace, bool descriptionsOnly)
        {
            SnAssert.NotNull(timeSpace);
            var identifier = new ScanVesselImageStackIdentifier(_vesselID, timeSpace.ScanDateTime, timeSpace.Swell, timeSpace.SwellSite);
            // The optics config is fetched before any field changes, so if this lookup throws, the
            // previous load's state stays as it was.
            var opticsConfig = _imageExportApi.DeepViewDemoApi().GetScanVessel(_vesselID, timeSpace.ScanDateTime).OpticsConfig;
            _identifier = identifier;
            // The blender gets the new context before the descriptions are built, because
            // BlendedCompositeDescriptions and IsBlendedImageAvailable query it.
            BlenderDelayLoader?.LoadContext(identifier);

            // Image types whose factory call returns null are dropped, so the stack can hold fewer
            // images than there are image types.
            _images = _imageTypes
                .Select(t => t.CreatePrimaryImageForAsSavedExport(_scanVesselImageFactory, identifier, _acquisitionType,
                    _cubeColors, _unmixPairs, _jobImageFactory, _job, IncuCyteConstants.ImpatientIORetrySpec))
                .Where(i => i != null)
                .ToList();
            // _images must already be set, because BlendedCompositeDescriptions reads the site
            // from it. ToList runs that lazy iterator now, so the blended entries come first and
            // see this load's images.
            _descriptions = BlendedCompositeDescriptions()
                .Concat(_images.SelectMany(i => i.ExportFormatProviderDescriptions(_job?.ProcDef, IsBlendedImageAvailable(i.ImageType))))
                .ToList();

            var stack = new OwningImageStack(identifier, _images, _imageSize, _acquisitionType, opticsConfig);
            var stackIdentifier = new ImageStackIdentifier(identifier, _job == null ? 0 : _job.ID);
            // With descriptionsOnly the state gets null providers. Otherwise every description is
            // turned into a provider through ExportFormatProvider, and descriptions without a
            // matching image are dropped.
            var providers = descriptionsOnly
                ? null
                : _descriptions.Select(ExportFormatProvider).Where(p => p != null).ToList();
            return new ImageExportProviderState(this, _imageExportApi, stackIdentifier, stack, _imageSize,
                _initialSourceRect, _imageMarkExportContext, _descriptions, providers);
        }

        /// <summary>
        /// The formats the images of the last loaded stack offer.
        /// </summary>
        public IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions()
        {
            return _descriptions;
        }

        /// <summary>
        /// The provider of the last loaded image of the description's type; null when there is none.
        /// </summary>
        public IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description)
        {
            // Blended descriptions are routed first, since they belong to no single image. Any
            // other description goes to the first image with an equal type, or gives null.
            SnAssert.NotNull(description);
            if (description.TypeGroup == BlendedGroup)
                return BlendedCompositeProvider(description);
            var image = _images.FirstOrDefault(i => Equals(i.ImageType, description.ImageType));
            return image?.ExportFormatProvider(description, BlenderDelayLoader);
        }

        private const string BlendedGroup = IncuCyteConstants.Exports.Images.BlendedCompositeTypegroupString;

        /// <summary>
        /// The blend of every channel that is on, as the deep view shows it (no image type of its own), when
        /// the blender has more than one channel on.
        /// </summary>
        private IEnumerable<GenericImageFormatProviderDescription> BlendedCompositeDescriptions()
        {
            // Nothing is yielded without a blender or when the blender reports no composite. The
            // list then holds per-image descriptions only.
            if (BlenderDelayLoader == null || !BlenderDelayLoader.IsBlendingCompositeAvailable())
                yield break;
            // The site label is the stage position of the first IncuCyteImage, or null when none
            // is loaded.
            string site = _images.OfType<IncuCyteImage>().Select(i => i.StagePosition).FirstOrDefault();
            // Each triple is display name, type-code suffix and file extension. PNG gives type
            // code BlendedGroup + "_png" and extension "png", while JPEG gives suffix "jpeg" but
            // extension "jpg".
            foreach (var format in new[] { new[] { "JPEG", "jpeg", "jpg" }, new[] { "PNG", "png", "png" }, new[] { "TIFF", "tiff", "tif" } })
                yield return new GenericImageFormatProviderDescription(0, null, true, true, false, false, false, 1, BlendedGroup,
                    BlendedGroup + "_" + format[1], ImageExportFormatGroup.Display, "Export the blended composite", site, "Blended",
                    format[0], format[0], format[2], true);
        }

        private IExportFormatProvider BlendedCompositeProvider(GenericImageFormatProviderDescription description)
        {
            // Works on a headless copy of the blender, and the image is taken before ClearContext
            // empties that copy's context. A blender must still be attached, as it was when the
            // blended descriptions were made.
            var blender = BlenderDelayLoader.CreateExportBlendedImageCopyHeadless();
            var image = blender.GetBlendedImage(true);
            blender.ClearContext();
            var calibration = ImageCalibration.FromMicrons(_imageSize.MicronsPerPixel);
            DateTime? time = _identifier.ScanDateTime.ToDateTime();
            // Dispatch is on the extension set in BlendedCompositeDescriptions. "tif" and any
            // other value fall through to TIFF, so a new format needs its own case.
            switch (description.DotlessExtension)
            {
                case "jpg": return new JpegExportProvider(image, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, time);
                case "png": return new PngExportProvider(image, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, time);
                default: return new TiffExportProvider(image, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, time);
            }
        }

        private bool IsBlendedImageAvailable(IImageType type)
        {
            return BlenderDelayLoader != null && BlenderDelayLoader.IsExportAdjustedImageAvailable(type);
        }
    }
}
