/*
 * Holds one 8-bit grayscale phase contrast image of a scan vessel and offers it for export.
 * Loading runs through the base class. DoLoadImage fetches the full payload, records its info and
 * stage position, then flips the bytes into an Fi8Gray. DoLoadPayloadLite records only info and
 * position and leaves Image as it was. The bitmap is released on ClearPayload or on a user-called
 * Dispose. Export takes two steps: ExportFormatProviderDescriptions lists the base class's common
 * descriptions and then three original-format ones, and ExportFormatProvider turns a chosen
 * description into a provider, loading the raw image or building a blended one first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.Drawing.FreeImages;
using Solletra.IO;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages
{
    public abstract class PhaseContrastImage : ScanVesselImage, IPhaseContrastImage
    {
        protected PhaseContrastImage(PhaseContrastImageType aPhaseImageType,
            IScanVesselImageServices aServices,
            IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec,
            ProcDefImageUseConfig aProcDefImageUseConfig = null) :
            base(aPhaseImageType, aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig)
        { 
        }

        /// <summary>
        /// Releases the bitmap only when called from user code and not already disposed;
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(Boolean userCalled)
        {
            if (!base.IsDisposed)
            {
                if (userCalled)
                {
                    DisposeDisposables();
                }
            }

            base.Dispose(userCalled);
        }

        /// <summary>
        /// The actual image data.  Will be gettable only after one of the get image data functions has 
        /// been called successfully or we are constructed with a loaded image.
        /// </summary>
        private Fi8Gray _Image = null;
        /// <summary>
        /// Null until DoLoadImage sets it, and set back to null by DisposeDisposables; the
        /// protected setter does not dispose an image it replaces.
        /// </summary>
        public Fi8Gray Image
        {
            get { return _Image; }
            protected set { _Image = value; }
        }

        /// <summary>
        /// Hands the base class the loaded bitmap, which is null when only the lite payload or
        /// nothing has been loaded.
        /// </summary>
        protected override FiBase GetFiImage()
        {
            return Image;
        }

        /// <summary>
        /// Get the type of this image
        /// </summary>
        public PhaseContrastImageType ImageType
        {
            // The cast holds because the constructor takes a PhaseContrastImageType and passes it
            // to the base.
            get { return (PhaseContrastImageType)base.ImageType; }
        }

        protected override void DoLoadImage()
        {
            // Info and stage position are set before decoding, so they are already in place if
            // LoadFlipFi8Gray throws.
            ScanVesselImagePayload payload = LoadPayloadPure();
            SetAfterLoad(payload.ImageInfo, payload.StagePosition);
            Image = LoadFlipFi8Gray(payload.ImageBytes);
        }

        protected override void DoLoadPayloadLite()
        {
            // Metadata only: no pixel bytes are read, so Image is not touched.
            ScanVesselImagePayloadLite liteResult = LoadPayloadLitePure();
            SetAfterLoad(liteResult.ImageInfo, liteResult.StagePosition);
        }

        /// <summary>
        /// Image is nulled after disposing, so a second call, such as Dispose after ClearPayload,
        /// does nothing.
        /// </summary>
        private void DisposeDisposables()
        {
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }
        }

        public override void ClearPayload()
        {
            // The base payload is cleared first, then the bitmap is freed; a later export without
            // a blended image reloads it through LoadImage.
            base.ClearPayload();
            DisposeDisposables();
        }

        #region Image Export
        /// <summary>
        /// Values start at 4 because indices up to 3 belong to the common providers, matching the
        /// Index &lt;= 3 test in ExportFormatProvider. DebugImageStore is defined as Max, so both
        /// names stand for 7.
        /// </summary>
        protected enum ExportFormatProviderTypes
        {
            OriginalJpeg = 4,
            OriginalPng = 5,
            OriginalTiff = 6,
            DebugImageStore = Max,
            Max = 7
        }


        public override IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(Boolean blendedImageAvailable)
        {
            // The lowercased type code prefixes the group and file ids; a code of Phase would give
            // "phase_original" and "phase_original_png".
            String typeGroup = this.ImageType.TypeCode.ToString().ToLower();
            IEnumerable<GenericImageFormatProviderDescription> commonDescriptions = CommonExportFormatProviderDescriptions(typeGroup, blendedImageAvailable);
            // Common descriptions are yielded first, so the three original formats always come
            // last; being an iterator, none of this runs until the result is enumerated.
            foreach (GenericImageFormatProviderDescription description in commonDescriptions)
            {
                yield return description;
            }

            // JPEG
            yield return new GenericImageFormatProviderDescription((int)ExportFormatProviderTypes.OriginalJpeg, ImageType, true, true, true, false, false, 1,
                typeGroup + "_original", typeGroup + "_original_jpeg", ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit{0} image", ImageType.ImageExportRawImageToolTipDescription()),
                StagePosition, ChannelName + " original", "JPEG", "8-bit grayscale JPEG", "jpg");

            // PNG
            yield return new GenericImageFormatProviderDescription((int)ExportFormatProviderTypes.OriginalPng, ImageType, true, true, true, false, false, 1,
                typeGroup + "_original", typeGroup + "_original_png", ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit{0} image", ImageType.ImageExportRawImageToolTipDescription()),
                StagePosition, ChannelName + " original", "PNG", "8-bit grayscale PNG", "png");

            // Tiff
            yield return new GenericImageFormatProviderDescription((int)ExportFormatProviderTypes.OriginalTiff, ImageType, true, true, true, false, false, 1,
                typeGroup + "_original", typeGroup + "_original_tiff", ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit{0} image", ImageType.ImageExportRawImageToolTipDescription()),
                StagePosition, ChannelName + " original", "TIFF", "8-bit grayscale TIFF", "tif");
        }

        public override IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader)
        {
            SnAssert.NotNull(description);
            // Without Info there is no calibration or scan time to give a provider, so null is
            // returned.
            if (Info == null) return null;
            if (description.BlendedImageNeeded)
            {
                SnAssert.NotNull(blenderDelayLoader);
            }

            IExportFormatProvider result = null;
            // Calibration and timestamp come from Info and go to whichever provider is built
            // below.
            ImageCalibration calibration = ImageCalibration.FromMicrons(this.Info.Size.MicronsPerPixel);
            DateTime? now = this.Info.ScanDateTime.ToDateTime();

            // Force the image to load
            System.Drawing.Image blendedImage = null;
            // A blended image is used instead of loading the raw image. If the blender factory
            // returns null, blendedImage stays null and the raw image is not loaded either.
            if (description.BlendedImageNeeded)
            {
                IExportBlenderHeadless tmpBlender = blenderDelayLoader.CreateExportAdjustedImageCopyHeadless(ImageType);
                if (tmpBlender != null)
                {
                    blendedImage = tmpBlender.GetBlendedImage(true);
                    // The blender's context is cleared once the blended copy has been taken.
                    tmpBlender.ClearContext();
                }
            }
            else
            {
                LoadImage();
            }

            // Indices 0 to 3 go to the base class's common providers together with the blended
            // image; higher indices are this class's original formats.
            if (description.Index <= 3)
            {
                result = CommonExportFormatProvider(description, calibration, now, blendedImage);
            }
            else
            {
                switch ((ExportFormatProviderTypes)description.Index)
                {
                    case ExportFormatProviderTypes.OriginalJpeg:
                        // When the stored file is already JPEG, its original bytes are passed
                        // instead of the decoded Image, so the file is not encoded again.
                        if (this.Info.FileType == ImageFileTypeCode.Jpeg)
                        {
                            result = new Gray8JpegExportProvider(GetOriginalImageBytes(), description.TypeGroup, description.TypeCode,
                                description.ImageSourceDescription, description.ImageTypeDescription, calibration, now);
                        }
                        else
                        {
                            result = new Gray8JpegExportProvider(Image, description.TypeGroup, description.TypeCode,
                                description.ImageSourceDescription, description.ImageTypeDescription, calibration, now);
                        }
                        break;

                    case ExportFormatProviderTypes.OriginalPng:
                        result = new Gray8PngExportProvider(Image, description.TypeGroup, description.TypeCode,
                            description.ImageSourceDescription, description.ImageTypeDescription, calibration, now);
                        break;

                    case ExportFormatProviderTypes.OriginalTiff:
                        result = new Gray8TiffExportProvider(Image, description.TypeGroup, description.TypeCode,
                            description.ImageSourceDescription, description.ImageTypeDescription, calibration, now);
                        break;

                    default:
                        // Any index above 3 outside the three cases, including 7, ends here.
                        throw new UnexpectedCaseException();
                }
            }

            return result;
        }
        #endregion Image Export

        #region Scaling Values
        /// <summary>
        /// Given a contrast or brightness value received between 0f and 1f from the UI,
        /// return the value between SnValuelessImage.DefaultBlendingValue and 
        /// SnValuelessImage.NoBlendingValue that is to
        /// be pushed to the internal targeter brightness or contrast type for this image.
        /// This is a convenience, the default assumption is 0f to 1f, but future FreeImages
        /// might have other mappings.
        /// </summary>
        /// <param name="uiValue"></param>
        /// <returns>float</returns>
        public virtual float ContrastToBlendEngineValue(float uiValue)
        {
            // The mapping is delegated to the image type and is virtual, so a subclass can route
            // it through its own more specific type.
            return this.ImageType.ContrastToBlendEngineValue(uiValue);
        }

        /// <summary>
        /// Given a value internal to the brightness management system, return the correct 
        /// corresponding value to send to the UI.  This is the inverse of BlendEngineContrastToUi().
        /// Counterpart function is ContrastToBlendEngineValue()/BrightnessToBlendEngineValue().
        /// </summary>
        /// <param name="blendEngineContrastVal"></param>
        /// <returns>float</returns>
        public virtual float ContrastFromBlendEngineValue(float blendEngineContrastVal)
        {
            return this.ImageType.ContrastFromBlendEngineValue(blendEngineContrastVal);
        }
        #endregion Scaling Values
    }
}
