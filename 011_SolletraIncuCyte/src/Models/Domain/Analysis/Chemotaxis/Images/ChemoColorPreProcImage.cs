/*
 * Holds one 16-bit grey preprocessed image of a chemotaxis color channel together with its color
 * metadata. It is either built at once from a succeeded task result or loaded on demand through
 * the chemo image services. The deferred path keeps services, identifier and image type in a
 * private holder; the base later calls DoLoadPayloadLite for metadata only or DoLoadImage for
 * metadata plus pixels. Subclasses pick the channel through GetColorChannelType, which both load
 * paths consult. The image owns its pixel buffer, frees it on dispose, and offers no export
 * formats.
 */
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    // Also is an IBlenderColorImage but this class does not derive from ProductColorImage
    public abstract class ChemoColorPreProcImage : AlysJobImage
    {
        /// <summary>
        /// Supplies the channel used when color metadata is applied after a deferred load; each
        /// channel subclass returns its own type.
        /// </summary>
        protected abstract ColorChannelType GetColorChannelType();

        /// <summary>
        /// Deferred-load constructor: nothing is fetched here. It only records what the load
        /// methods need, after asserting that all three arguments are non-null.
        /// </summary>
        protected ChemoColorPreProcImage(IChemoImageServices aServices,
            JobTaskIdentifier aIdentifier, ChemoColorPreProcImageType aImageType) :
            base(aImageType, IncuCyteConstants.PatientIORetrySpec)
        {
            SnAssert.NotNull(aServices, aIdentifier, aImageType);
            LoadResources = new LoadImageResources()
            {
                Identifier = aIdentifier,
                ImageType = aImageType,
                Services = aServices
            };
        }

        /// <summary>
        /// Eager constructor: the image is complete when this returns. Pixels come from the task
        /// result and the preview color from the source info and cube color, and no load resources
        /// are stored.
        /// </summary>
        protected ChemoColorPreProcImage(ScanVesselImageInfo aSourceInfo,
            JobTaskStatus aStatus,
            ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> aColorResult,
            ChemoColorPreProcImageType aImageType,
            ColorChannelType ct,
            CubeColor aCubeColor) :
            base(aImageType, IncuCyteConstants.PatientIORetrySpec)
        {
            SnAssert.NotNull(aSourceInfo, aColorResult, aImageType, aCubeColor);

            // A status whose Succeeded is false is refused with InvalidOperationException, and the
            // status is named in the message.
            if (!aStatus.Succeeded)
                throw new InvalidOperationException(StringExtensions.FormatSafe("Cannot create a ChemoPreProcColorImage on a taskResult with status '{0}'.",aStatus));

            // The job info carries the source's scale, bias and noise standard deviation; here it
            // feeds only the preview color setup.
            JobImageInfo preProcInfo = CreatePreProcInfo(aSourceInfo);
            SetPreviewColorAfterLoad(preProcInfo, aCubeColor);
            // Only the first preprocessed image of the channel result is kept, and this object
            // then owns it.
            Image = aColorResult.PreProcessedImages.First();
            CubeColor = aCubeColor;
        }

        /// <summary>
        /// The pixel image is released only on an explicit dispose and only on the first call.
        /// During finalization it is left alone, and the base dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    if (Image != null)
                    {
                        Image.Dispose();
                        // Cleared so that GetFiImage returns null rather than a released image.
                        Image = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }

        /// <summary>
        /// Shared by the eager constructor and both load methods, so every path carries the same
        /// scale, bias and noise values from the source info.
        /// </summary>
        private JobImageInfo CreatePreProcInfo(ScanVesselImageInfo i)
        {
            return new JobImageInfo( i, i.Scale, i.Bias, i.NoiseStd);
        }

        protected CubeColor CubeColor { get; private set; }

        /// <summary>
        /// Hides the base ImageType with a cast view; the cast throws InvalidCastException if the
        /// stored type is not an AlysJobGreyImageType.
        /// </summary>
        public new AlysJobGreyImageType ImageType => (AlysJobGreyImageType) base.ImageType;

        public Fi16Gray Image { get; private set; }

        /// <summary>
        /// The backsub load error is simply the general load error, and backsub is reported as
        /// never in use for these images.
        /// </summary>
        public bool HasBacksubImageLoadException => HasLoadException;

        public bool IsUsingBacksub => false;

        /// <summary>
        /// Hands the base the current pixels, which are null before a full load or after dispose.
        /// </summary>
        protected override FiBase GetFiImage()
        {
            return Image;
        }

        /// <summary>
        /// Read from the base's MyColorSpecifics; ChannelColor maps this wavelength to a display
        /// color through ColorWavelengthConverter.
        /// </summary>
        public int OpticalFilterWavelength => MyColorSpecifics.OpticalFilterWavelength;

        public Color ChannelColor => ColorWavelengthConverter.WavelengthToColor(OpticalFilterWavelength);

        #region LOADING

        /// <summary>
        /// Holds what a deferred load needs. Each call goes back to the services, so nothing is
        /// cached between the lite and full loads.
        /// </summary>
        private class LoadImageResources
        {
            public IChemoImageServices Services;
            public JobTaskIdentifier Identifier;
            public ChemoColorPreProcImageType ImageType;

            public ChemoPreProcImagePayloadLite LoadPayloadLite()
            {
                return Services.GetChemoPreProcImagePayloadLite(Identifier, ImageType);
            }

            public ChemoPreProcImagePayload LoadPayload()
            {
                return Services.GetChemoPreProcImagePayload(Identifier, ImageType);
            }
        };

        /// <summary>
        /// Set only by the deferred-load constructor; the eager constructor leaves it null.
        /// </summary>
        private LoadImageResources LoadResources;

        /// <summary>
        /// Metadata-only load: the lite payload supplies source info, stage position and optics
        /// config but no pixels, so Image is not touched.
        /// </summary>
        protected override void DoLoadPayloadLite()
        {
            ChemoPreProcImagePayloadLite plite = LoadResources.LoadPayloadLite();
            JobImageInfo preProcInfo = CreatePreProcInfo(plite.SourceImageInfo);
            ColorChannelType ct = GetColorChannelType();
            SetColorAfterLoad(preProcInfo, plite.SourceStagePosition, plite.SourceOpticsConfig, ct);
        }

        /// <summary>
        /// Full load: fetches the payload again and applies the same color metadata as the lite
        /// load, then decodes ImageBytes with LoadFlipFi16Gray.
        /// </summary>
        protected override void DoLoadImage()
        {
            ChemoPreProcImagePayload payload = LoadResources.LoadPayload();
            ColorChannelType ct = GetColorChannelType();
            JobImageInfo preProcInfo = CreatePreProcInfo(payload.SourceImageInfo);
            SetColorAfterLoad(preProcInfo, payload.SourceStagePosition, payload.SourceOpticsConfig, ct);
            Image = LoadFlipFi16Gray(payload.ImageBytes);
        }
        #endregion

        #region EXPORTING

        /// <summary>
        /// Yields an empty sequence, whether or not a blended image is available.
        /// </summary>
        public override IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable)
        {
            yield break;
        }

        /// <summary>
        /// Every request throws, which matches the empty description list above.
        /// </summary>
        public override IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader)
        {
            throw new InvalidOperationException("ChemoColorPreProcImage is not currently directly exportable");
        }

        #endregion
    }
}
