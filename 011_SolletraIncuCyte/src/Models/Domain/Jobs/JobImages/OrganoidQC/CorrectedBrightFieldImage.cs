/*
 * Corrected bright-field image from organoid QC analysis, held as an 8-bit gray image. It is built
 * either from a successful task result, taking the bright-field channel's first mask image, or
 * from services and an identifier, in which case the full image or only its info is loaded on
 * demand. Exports offer the common descriptions plus raw 8-bit JPEG, PNG and TIFF. The provider
 * uses common handling for indices up to 3 and these native formats above that, reusing the stored
 * JPEG bytes when the file on disk is already JPEG.
 */
using System;
using System.Collections.Generic;
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.OrganoidQC;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.Text;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.OrganoidQC {
    public class CorrectedBrightFieldImage : AlysJobImage {
        /// <summary>
        /// The values start at 4 so they come after the common provider indices, which
        /// ExportFormatProvider treats as 3 and below.
        /// </summary>
        protected enum ExportFormatProviderTypes { jpg = 4, png = 5, tiff = 6 }

        /// <summary>
        /// Set only by the services constructor and used by every load; null when the image is
        /// built from a task result.
        /// </summary>
        private IJobImageServices _services;
        private JobTaskIdentifier _identifier;

        public CorrectedBrightFieldImage(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(JobImageTypeCode.CorrectedBrightFieldImage.ToJobImageType(), IncuCyteConstants.PatientIORetrySpec) {
            SnAssert.NotNull(aServices, aIdentifier);
            _services = aServices;
            _identifier = aIdentifier;
        }

        /// <summary>
        /// Rejects unsuccessful statuses. The info is set before the image, with "N/A" as the stage
        /// position.
        /// </summary>
        public CorrectedBrightFieldImage(OqcTaskResult result, JobTaskStatus status, ScanVesselImageInfo sourceImgInfo, CorrectedBrightFieldImageType iType, Cube c)
            : base(iType, IncuCyteConstants.PatientIORetrySpec) {
            SnAssert.NotNull(result, iType);
            if(!status.Succeeded) {
                throw new InvalidOperationException("Cannot create a  corrected BrightField image on a taskResult with status '{0}'.".FormatSafe(status));
            }
            SetAfterLoad(new JobImageInfo(sourceImgInfo), "N/A");
            Image = result.ChannelTaskResults.BrightField.MaskImages.First();
        }

        /// <summary>
        /// Owned by this object and released on an explicit dispose.
        /// </summary>
        public Fi8Gray Image { get; private set; }

        /// <summary>
        /// The lower-cased type code groups the descriptions, and each native entry gets an id such
        /// as "&lt;group&gt;_original_png".
        /// </summary>
        public override System.Collections.Generic.IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable) {
            var typeGroup = ImageType.TypeCode.ToString().ToLower();
            foreach(var pDescription in CommonExportFormatProviderDescriptions(typeGroup, blendedImageAvailable)) {
                yield return pDescription;
            }
            yield return new GenericImageFormatProviderDescription(
                (int)ExportFormatProviderTypes.jpg, ImageType, true, true, true, false, false, 1,
                typeGroup + "_original", typeGroup + "_original_jpeg", ImageExportFormatGroup.Original,
                "Raw 8-bit{0} image".FormatSafe(ImageType.ImageExportRawImageToolTipDescription()), StagePosition, ChannelName,
                "JPEG", "8-bit grayscale JPEG", "jpg", false, false, false, false
                );
            yield return new GenericImageFormatProviderDescription(
                (int)ExportFormatProviderTypes.png, ImageType, true, true, true, false, false, 1,
                typeGroup + "_original", typeGroup + "_original_png", ImageExportFormatGroup.Original,
                "Raw 8-bit{0} image".FormatSafe(ImageType.ImageExportRawImageToolTipDescription()), StagePosition, ChannelName,
                "PNG", "8-bit grayscale PNG", "png", false, false, false, false
                );
            yield return new GenericImageFormatProviderDescription(
                (int)ExportFormatProviderTypes.tiff, ImageType, true, true, true, false, false, 1,
                typeGroup + "_original", typeGroup + "_original_tiff", ImageExportFormatGroup.Original,
                "Raw 8-bit{0} image".FormatSafe(ImageType.ImageExportRawImageToolTipDescription()), StagePosition, ChannelName,
                "TIFF", "8-bit grayscale TIFF", "tif", false, false, false, false
                );
        }

        /// <summary>
        /// Returns null until info has been loaded. Blended exports render through a headless
        /// adjusted copy whose context is cleared after the blended image is taken; other exports
        /// load this image's pixels first. The scan time stamp of the info is used as the export
        /// time.
        /// </summary>
        public override IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader) {
            SnAssert.NotNull(description);
            if(Info == null) { return null; }
            if(description.BlendedImageNeeded) {
                SnAssert.NotNull(blenderDelayLoader);
            }
            IExportFormatProvider pd = null;
            var calibration = ImageCalibration.FromMicrons(Info.Size.MicronsPerPixel);
            // Exports run on images loaded through the services, whose info is the stored image's.
            var info = (ScanVesselImageInfo)Info;
            var timestamp = info.Identifier.ScanDateTime.ToDateTime();
            System.Drawing.Image blended = null;
            if(description.BlendedImageNeeded) {
                var exportAdjustedImageCopy = blenderDelayLoader.CreateExportAdjustedImageCopyHeadless(ImageType);
                if(exportAdjustedImageCopy != null) {
                    blended = exportAdjustedImageCopy.GetBlendedImage(true);
                    exportAdjustedImageCopy.ClearContext();
                }
            } else {
                LoadImage();
            }
            // Indices 0 to 3 are the common formats; higher indices map to the enum below, and any
            // other value throws.
            if(description.Index <= 3) {
                pd = CommonExportFormatProvider(description, calibration, timestamp, blended);
            } else {
                switch((ExportFormatProviderTypes)description.Index) {
                case ExportFormatProviderTypes.jpg: //native JPEG
                    // When the stored file is already JPEG, its original bytes are exported as
                    // they are, with no re-encode; otherwise the loaded image is encoded.
                    if(info.FileType == ImageFileTypeCode.Jpeg) {
                        pd = new Gray8JpegExportProvider(GetOriginalImageBytes(), description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription,
                                                               calibration, timestamp);
                    } else {
                        pd = new Gray8JpegExportProvider(Image, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription,
                                                               calibration, timestamp);
                    }
                    break;
                case ExportFormatProviderTypes.png: //native PNG
                    pd = new Gray8PngExportProvider(Image, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription,
                                                          calibration, timestamp);
                    break;
                case ExportFormatProviderTypes.tiff: //native TIFF
                    pd = new Gray8TiffExportProvider(Image, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription,
                                                           calibration, timestamp);
                    break;
                default:
                    throw new UnexpectedCaseException();
                }
            }
            return pd;
        }

        /// <summary>
        /// Fetches the full payload with the retry spec, sets the info and stage position, then
        /// decodes the bytes with a flip into an 8-bit gray image.
        /// </summary>
        protected override void DoLoadImage() {
            var payload = _services.GetOqcCorrectedBrightFieldImagePayload(_identifier, RetrySpec);
            SetAfterLoad(payload.ImageInfo, payload.StagePosition);
            Image = LoadFlipFi8Gray(payload.ImageBytes);
        }

        /// <summary>
        /// Loads only the info and stage position and leaves Image untouched.
        /// </summary>
        protected override void DoLoadPayloadLite() {
            var liteImageInfo = _services.GetOqcCorrectedBrightFieldImagePayloadLite(_identifier, RetrySpec);
            SetAfterLoad(liteImageInfo.ImageInfo, liteImageInfo.StagePosition);
        }

        /// <summary>
        /// Fetches the stored bytes from the services on every call.
        /// </summary>
        public byte[] GetOriginalImageBytes() {
            return _services.GetOqcCorrectedBrightFieldImageBytes(_identifier, RetrySpec);
        }

        protected override FiBase GetFiImage() {
            return Image;
        }

        /// <summary>
        /// Only an explicit dispose releases the image before the base runs.
        /// </summary>
        protected override void Dispose(bool userCalled) {
            if(IsDisposed) { return; }
            if(userCalled) {
                if(Image != null) {
                    Image.Dispose();
                    Image = null;
                }
            }
            base.Dispose(userCalled);
        }
    }
}
