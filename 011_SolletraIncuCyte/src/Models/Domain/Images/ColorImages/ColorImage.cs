using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages {

    /// <summary>
    /// Defines the base class for color images.
    /// </summary>
    public abstract class ColorImage : ScanVesselImage, IColorImage, IBlenderColorImage {
        #region members
        /// <summary>
        /// Gets the color.
        /// </summary>
        protected string _cubeColorName;

        /// <summary>
        /// Defines the load context.
        /// </summary>
        ColorImageSetLoadingContext LoadContext;
        #endregion

        #region initialization
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="imageType">The image type.</param>
        /// <param name="services">IScanVesselCompositeServices (via ScanVesselImage)</param>
        /// <param name="loadContext">the load context</param>
        /// <param name="identifier">The scan vessel image stack identifer.</param>
        /// <param name="cubeColorName">The cube color.</param>
        /// <param name="retrySpec">The retry spec.</param>
        /// <param name="useConfig">The ProcDef image use configuration</param>
        protected ColorImage
           (ColorImageType imageType,
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            string cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null) : base(imageType, services, identifier, retrySpec, useConfig) {
            // A load context is required because loading, clearing and the unmix pairs all depend
            // on it.
            SnAssert.NotNull(loadContext);
            LoadContext = loadContext;
            // The unmix pairs are wrapped and materialized once at construction, so later changes
            // to the context's ColorUnmixes are not reflected here.
            ColorUnmixes = (from p in loadContext.ColorUnmixes select new VesselUnmixPair(p)).ToArray();
            _cubeColorName = cubeColorName;
        }
        #endregion

        #region Image
        /// <summary>
        /// Disposes any images that may exist.
        /// </summary>
        /// <param name="userCalled">True if called by the user.</param>
        protected override void Dispose(bool userCalled) {
            // Images are released only on an explicit dispose, not from a finalizer, and only the
            // first time; the base dispose always runs.
            if(!IsDisposed) {
                if(userCalled) {
                    DisposeImages();
                }
            }
            base.Dispose(userCalled);
        }

        void DisposeImages() {
            // ImageRaw may be the same object as Image, so disposing it twice must be tolerated;
            // both references are cleared to null.
            Image?.Dispose();
            Image = null;
            ImageRaw?.Dispose();
            ImageRaw = null;
        }
        #endregion
        #region ColorUnmixes
        /// <summary>
        /// Gets the color unmix pairs.
        /// </summary>
        /// <remarks>Implements <see cref="IColorImage.ColorUnmixes"/></remarks>
        public IEnumerable<VesselUnmixPair> ColorUnmixes { get; }
        #endregion

        #region Payload
        /// <summary>
        /// Loads the associated image into memory.  launch point.
        /// <para>
        /// Implements core pattern for loading an image.
        /// </para>
        /// </summary>
        protected override void DoLoadImage() {
            // The shared context loads the whole set, and a stored load failure is rethrown here
            // before any of the per-image data is read.
            this.LoadContext.Load();
            if (this.LoadContext.LoadEx != null) {
                throw this.LoadContext.LoadEx;
            }
            // The image context is taken for this image type, so each image pulls its own entry
            // out of the shared set.
            var imageLoadContext = LoadContext.TakeImageContext(this.ImageType);
            var fip = imageLoadContext.Item1;
            var info = imageLoadContext.Item2;

            // Even after a load with no error, a missing image, payload, ImageInfo or OpticsConfig
            // is treated as a hard failure rather than leaving a half-set image.
            if (fip == null) {
                throw new IncuCyteException("There is no load exception but unexpectedly found a null image.");
            }
            if (info == null) {
                throw new IncuCyteException("There is no load exception but unexpectedly found a null payload.");
            }
            if (info.ImageInfo == null) {
                throw new IncuCyteException("There is no load exception but unexpectedly found a null ImageInfo.");
            }
            if (info.OpticsConfig == null) {
                throw new IncuCyteException("There is no load exception but unexpectedly found a null OpticsConfig.");
            }

            Image = fip;
            // When no separate raw image was loaded, ImageRaw is the same instance as Image.
            var imageRaw = imageLoadContext.Item5;
            if (imageRaw != null) {
                ImageRaw = imageRaw;
            } else {
                ImageRaw = Image;
            }
            // Colour specifics are set only after the images are assigned, using the channel type
            // from this image's type.
            this.SetColorAfterLoad(info.ImageInfo, info.StagePosition, info.OpticsConfig, this.ImageType.ChannelType);
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Gets the image type.
        /// </summary>
        public new ColorImageType ImageType {get {return (ColorImageType)base.ImageType;}}

        /// <summary>
        /// Gets the channel name of this particular color im age (e.g. "red", "green",)
        /// </summary>
        public override string ChannelName
        {  get { return _cubeColorName; } }
        #endregion

        #region Payload Lite
        /// <summary>
        /// Clears the image.
        /// </summary>
        public override void ClearPayload() {
            // The base payload is cleared first, then the images are disposed, and then the
            // context's transaction state is reset, so a later load starts again from the context.
            base.ClearPayload();
            DisposeImages();
            LoadContext.ClearTrxState();
        }

        /// <summary>
        /// Does the lite payload load.
        /// </summary>
        protected override void DoLoadPayloadLite() {
            // The lite load only fills in colour metadata; it does not load any pixel data.
            ScanVesselImagePayloadLite info = this.LoadPayloadLitePure();
            ColorChannelType cType = this.ImageType.ChannelType;
            this.SetColorAfterLoad(info.ImageInfo, info.StagePosition, info.OpticsConfig, cType);
        }
        #endregion

        #region ImageHolder

        /// <summary>
        /// Gets the scan image.
        /// </summary>
        public Fi16Gray Image { get; private set; }

        /// <summary>
        /// Gets the raw image.
        /// </summary>
        public Fi16Gray ImageRaw { get; private set; }

        /// <summary>
        /// Gets the scan image.
        /// </summary>
        /// <remarks>
        /// Implements <see cref="ScanVesselImage.GetFiImage"/>
        /// </remarks>
        protected override FiBase GetFiImage() { return Image; }
        #endregion

        #region Background subtraction
        /// <summary>
        /// The background subtracted from this image while UseBackSub is on; null when there is none.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.BackgroundImage MyBackground { get; set; }

        /// <summary>
        /// The user's choice to subtract MyBackground.
        /// </summary>
        public bool UseBackSub { get; set; }

        public bool IsUsingBacksub => UseBackSub && MyBackground != null;

        /// <summary>
        /// The background-subtracted image failed to load when it is in use and this image has a load exception.
        /// </summary>
        public bool HasBacksubImageLoadException => IsUsingBacksub && HasLoadException;

        /// <summary>The blend engine may bind this image only when it loaded.</summary>
        public bool IsBlendEngineBindLegal => !HasLoadException;
        #endregion

        #region ColorSpecifics

        /// <summary>
        /// Gets the cube filter wavelength.
        /// </summary>
        public int OpticalFilterWavelength { get { return MyColorSpecifics.OpticalFilterWavelength; } }

        /// <summary>
        /// Gets the color corresponding to the filter wavelength.
        /// </summary>
        public Color ChannelColor {
            get {
                // The displayed channel colour comes from the optical filter wavelength, not from
                // the cube colour name.
                return ColorWavelengthConverter.WavelengthToColor(OpticalFilterWavelength);
            }
        }
        #endregion

        #region ExportFormatProvider
        /// <summary>
        /// Gets an enumeration of the provider values for each type.
        /// </summary>
        /// <remarks>
        /// Overriden to support the color images associated with a color image.
        /// </remarks>
        /// <param name="blendedImageAvailable">The image as blended image descriptions.</param>
        /// <returns>The available export image format provider descriptions.</returns>
        public override IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable) {
            // The lower-cased type code forms the prefix of every export group and key, for
            // example "<code>_uncalibrated_png".
            string typeGroup = this.ImageType.TypeCode.ToString().ToLower();
            foreach (var item in CommonExportFormatProviderDescriptions(typeGroup, blendedImageAvailable))
                yield return item;
            // These three descriptions use indices 4 to 6 from ExportFormatProviderTypes; indices
            // 3 and below belong to the common descriptions.
            yield return new GenericImageFormatProviderDescription(
                (int)ExportFormatProviderTypes.UncalibratedPng
                , this.ImageType
                , true, false, false, true, false, 1
                , typeGroup + "_uncalibrated"
                , typeGroup + "_uncalibrated_png"
                , ImageExportFormatGroup.Original
                , "Raw 16-bit{0} image without calibration".FormatSafe(this.ImageType.ImageExportRawImageToolTipDescription())
                , this.StagePosition, ChannelName + " uncalibrated"
                , "PNG"
                , "16-bit grayscale PNG"
                , "png"
                , false);

            yield return new GenericImageFormatProviderDescription(
                (int)ExportFormatProviderTypes.UncalibratedTiff
                , this.ImageType
                , true, false, false, true, false, 1
                , typeGroup + "_uncalibrated"
                , typeGroup + "_uncalibrated_tiff"
                , ImageExportFormatGroup.Original
                , "Raw 16-bit{0} image without calibration".FormatSafe(this.ImageType.ImageExportRawImageToolTipDescription())
                , this.StagePosition, ChannelName + " uncalibrated"
                , "TIFF"
                , "16-bit grayscale TIFF"
                , "tif"
                , false);

            yield return new GenericImageFormatProviderDescription(
                (int)ExportFormatProviderTypes.CalibratedTiff
                , this.ImageType
                , true, false, false, false, false, 1
                , typeGroup + "_calibrated"
                , typeGroup + "_calibrated_tiff"
                , ImageExportFormatGroup.Original
                , "32-bit floating-point{0} image in calibrated units".FormatSafe(this.ImageType.ImageExportRawImageToolTipDescription())
                , this.StagePosition, ChannelName + " calibrated"
                , "TIFF"
                , "32-bit floating-point TIFF"
                , "tif"
                , false);

        }

        /// <summary>
        /// Defines provider types for this class.
        /// </summary>
        protected enum ExportFormatProviderTypes {
            /// <summary>
            /// The values start at 4 so they follow the common provider indices, which
            /// ExportFormatProvider routes by checking Index &lt;= 3.
            /// </summary>
            UncalibratedPng = 4,
            UncalibratedTiff,
            CalibratedTiff,
            DebugImageStore,
            Max = DebugImageStore
        }

        /// <summary>
        /// Gets an enumeraton of image export format providers objects.
        /// </summary>
        /// <remarks>
        /// Overriden to support the color images associated with a color image.
        /// </remarks>
        /// <param name="description">The color image format provider description.</param>
        /// <param name="blenderDelayLoader">The blender deferred load option.</param>
        /// <returns>A new image format provider.</returns>
        public override IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader) {
            SnAssert.NotNull(description);
            // Without image info there is no calibration or time stamp, so no provider is created.
            if (Info == null)
                return null;
            if(description.BlendedImageNeeded) {
                SnAssert.NotNull(blenderDelayLoader);
            }
            IExportFormatProvider ifp = null;
            var calibration = ImageCalibration.FromMicrons(Info.Size.MicronsPerPixel);
            DateTime stamp = Info.ScanDateTime.ToDateTime();
            Image imageWithAdjustment = null;
            // A blended export uses an adjusted copy from the delay loader, while every other
            // export loads the raw pixels first.
            if(description.BlendedImageNeeded) {
                var blender = blenderDelayLoader.CreateExportAdjustedImageCopyHeadless(this.ImageType);
                if(blender != null) {
                    imageWithAdjustment = blender.GetBlendedImage(true);
                    // The blender context is cleared straight after the blended image is taken; if
                    // no blender is returned, the adjusted image stays null.
                    blender.ClearContext();
                }
            } else { LoadImage(); }
            // Indices 3 and below are delegated to the base class's common providers; only the
            // higher indices are handled here.
            if (description.Index <= 3)
                ifp = CommonExportFormatProvider(description, calibration, stamp, imageWithAdjustment);
            else
                switch ((ExportFormatProviderTypes)description.Index) {
                    case ExportFormatProviderTypes.UncalibratedPng:
                        ifp = new Gray16PngExportProvider(this.Image
                            , description.TypeGroup, description.TypeCode
                            , description.ImageSourceDescription, description.ImageTypeDescription
                            , calibration, stamp, this.OpticalFilterWavelength);
                        break;

                    case ExportFormatProviderTypes.UncalibratedTiff:
                        ifp = new Gray16TiffExportProvider(this.Image, description.TypeGroup, description.TypeCode
                            , description.ImageSourceDescription, description.ImageTypeDescription, calibration, stamp, this.OpticalFilterWavelength);
                        break;

                    case ExportFormatProviderTypes.CalibratedTiff:
                        // Only the calibrated TIFF applies the scale and bias into calibrated
                        // units; the PNG and TIFF branches above export the 16-bit pixels
                        // unchanged.
                        var tc = this.MyColorSpecifics.ToCalibratedUnitsScaleAndBias;
                        ifp = new ScaleAndBiasTransformedFloat32TiffExportProvider(this.Image, description.TypeGroup, description.TypeCode
                            , description.ImageSourceDescription, description.ImageTypeDescription, tc,
                            blenderDelayLoader.GetColorBlendChannelIntensities(this.ImageType));
                        break;

                    case ExportFormatProviderTypes.DebugImageStore:
                        // This branch exports the original stored bytes rather than the decoded
                        // image.
                        ifp = new VariableTypeExportProvider(GetOriginalImageBytes(), description.TypeGroup, description.TypeCode
                            , description.ImageSourceDescription, description.ImageTypeDescription, description.OutputFormatDescriptionLong,
                            description.DotlessExtension, calibration, stamp, description.HasImage);
                        break;
                    default:
                        // An index above Max has no provider and throws here.
                        throw new UnexpectedCaseException();
                }
            return ifp;
        }
        #endregion
    }
}
