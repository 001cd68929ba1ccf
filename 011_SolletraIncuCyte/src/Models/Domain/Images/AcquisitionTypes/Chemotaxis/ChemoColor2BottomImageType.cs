/*
 * Defines the color-2 fluorescence channel of a chemotaxis scan for the bottom and top planes.
 * Each image type supplies its type code, file-name fragment, a factory for its image, the color-2
 * metrics picked from ChemoMetrics, a two-dimensional histogram spec paired with the color-1 and
 * color-3 channels of the same plane, the improved job image type and the mouse-over text.
 * ChemoColor2TopImage is the image the top type creates, and it binds a new
 * ChemoColor2TopImageType to itself.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    [JsonSerializeObject]
    public class ChemoColor2BottomImageType: Color2BottomImageType, IChemoProducesMetricsImageType, IChemoImageType
    {
        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.ChemoColor2Bottom;
        public override string FileNameImageTypeComponent => "ChemoC2B";
        public override string UserPrefPrefix => GetChemoUserPrefPrefix();
        /// <summary>
        /// Forwards every argument unchanged, so a null config reaches the image constructor as
        /// null.
        /// </summary>
        public override IColorImage CreateColorImage(IScanVesselImageServices svcs, ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier i, string cubeColorName, IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig config = null) =>
            new ChemoColor2BottomImage(svcs, loadContext, i, cubeColorName, retrySpec, config);

        /// <summary>
        /// Picks the bottom color-2 entry out of the shared chemotaxis metrics object.
        /// </summary>
        public IChannelMetrics GetMyMetrics(ChemoMetrics metrics) => metrics.Color2BottomMetrics;

        protected override TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            // Partners are the color-1 and color-3 bottom channels. For example, configs for
            // channel 4 (color 1 bottom), 5 (color 2 bottom) and 6 (color 3 top) give partners
            // {4}. Cast throws InvalidCastException for any config that is not a
            // DvEngineColorChannelConfiguration, and the query is deferred, so it reads the list
            // when PartnerChannelIDs is enumerated.
            var partnerIDs = dvEngineColorChannelConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                .Where(c => c.ImageType is ChemoColor1BottomImageType || c.ImageType is ChemoColor3BottomImageType)
                .Select(c => (uint)c.ChannelID);
            // TwoDimC2 marks this channel as the color-2 axis of the two-dimensional histogram.
            return new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.TwoDimC2,
                PartnerChannelIDs = partnerIDs,
            };
        }

        /// <summary>
        /// The bottom plane maps to the pre-processed type for both values of isDualPlaneAnalysis,
        /// unlike the top type below.
        /// </summary>
        public override JobImageType MyImprovedImageType(bool isDualPlaneAnalysis) => JobImageTypeCode.ChemoColor2BottomPreProc.ToJobImageType();

        /// <summary>
        /// Only the channel type, the plane label "Bottom", the cube, the tooltip info and the
        /// channel ID reach the formatter; the acquisition type and isCalTest are not passed on.
        /// </summary>
        public override string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest) =>
            new ChemoColorTooltip().FormatColorMouseOver(ChannelType, "Bottom", cube, tts, ttChannelID);
    }

    [JsonSerializeObject]
    public class ChemoColor2TopImage : Color2TopImage
    {
        #region CTORs and Serialization.

        /// <summary>
        /// Binds a new ChemoColor2TopImageType, which the ImageType cast below depends on.
        /// </summary>
        public ChemoColor2TopImage(IScanVesselImageServices services, ColorImageSetLoadingContext loadContext, 
            IScanVesselImageStackIdentifier identifier, string cubeColorName, 
            IReadOnlyRetrySpec retrySpec, 
            ProcDefImageUseConfig useConfig = null) :
            base(new ChemoColor2TopImageType(), services, loadContext, identifier,
                cubeColorName, retrySpec, useConfig)
        {
        }
        #endregion

        #region Simple Dump of Properties From Here on Down.

        public ChemoColor2TopImageType ImageType => (ChemoColor2TopImageType) base.ImageType;

        #endregion
    }

    [JsonSerializeObject]
    public class ChemoColor2TopImageType : Color2TopImageType, IChemoProducesMetricsImageType, IChemoImageType
    {
        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.ChemoColor2Top;
        public override string FileNameImageTypeComponent => "ChemoC2T";
        public override string UserPrefPrefix => GetChemoUserPrefPrefix();
        public override IColorImage CreateColorImage(
            IScanVesselImageServices svcs, ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier i,
            string cubeColorName, IReadOnlyRetrySpec retrySpec, 
            ProcDefImageUseConfig config = null) =>
            new ChemoColor2TopImage(svcs, loadContext, i, cubeColorName, retrySpec, config);

        public IChannelMetrics GetMyMetrics(ChemoMetrics metrics) => metrics.Color2TopMetrics;

        /// <summary>
        /// Same as the bottom spec but paired with the top-plane color-1 and color-3 channels, so
        /// histograms never mix planes.
        /// </summary>
        protected override TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            var partnerIDs = dvEngineColorChannelConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                .Where(c => c.ImageType is ChemoColor1TopImageType || c.ImageType is ChemoColor3TopImageType)
                .Select(c => (uint)c.ChannelID);
            return new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.TwoDimC2,
                PartnerChannelIDs = partnerIDs,
            };
        }

        public override JobImageType MyImprovedImageType(bool isDualPlaneAnalysis)
        {
            // Dual-plane analysis uses the pre-processed top image; otherwise the
            // background-processed top image is used.
            return isDualPlaneAnalysis
                ? JobImageTypeCode.ChemoColor2TopPreProc.ToJobImageType()
                : JobImageTypeCode.ChemoColor2TopBackground.ToJobImageType();
        }

        /// <summary>
        /// Same formatter as the bottom type, with the plane label "Top".
        /// </summary>
        public override string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest) =>
            new ChemoColorTooltip().FormatColorMouseOver(ChannelType, "Top", cube, tts, ttChannelID);
    }
}
