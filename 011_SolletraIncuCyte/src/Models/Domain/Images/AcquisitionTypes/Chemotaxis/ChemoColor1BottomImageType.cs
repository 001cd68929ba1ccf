/*
 * Describes the chemotaxis Color1 bottom-plane image type. It supplies the type code and the file
 * name component, creates ChemoColor1BottomImage objects, and picks the matching channel metrics
 * out of a ChemoMetrics bundle. Mouse-over text is built through ChemoColorTooltip with the fixed
 * label "Bottom". Its 2D histogram spec pairs this channel with any configured Color2 and Color3
 * bottom channels. The improved job image type is the bottom pre-processed type, whatever the
 * dual-plane flag says.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    using System;
    using System.Linq;
    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Acquisition;
    using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
    using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
    using Solletra.IncuCyte.Models.Domain.Images.DeepView;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
    using Solletra.IO;

    public class ChemoColor1BottomImageType : Color1BottomImageType, IChemoProducesMetricsImageType
    {
        public override ScanVesselImageTypeCode TypeCode
        {
            get { return ScanVesselImageTypeCode.ChemoColor1Bottom; }
        }

        public override string FileNameImageTypeComponent
        {
            get { return "ChemoC1B"; }
        }

        public override string UserPrefPrefix
        {
            // Delegates to the base helper, so each Chemo image type shown here takes its prefix
            // from the same source.
            get { return GetChemoUserPrefPrefix(); }
        }

        public override IColorImage CreateColorImage(
            IScanVesselImageServices svcs, ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier i, String cubeColorName, IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig config = null)
        {
            // Each call returns a new image. That image's constructor creates its own
            // ChemoColor1BottomImageType rather than reusing this instance.
            return new ChemoColor1BottomImage(svcs, loadContext, i, cubeColorName, retrySpec, config);
        }

        public IChannelMetrics GetMyMetrics(ChemoMetrics metrics)
        {
            return metrics.Color1BottomMetrics;
        }

        /// <summary>
        /// A new DvColorHistogramSpec for this Phase-Channel-Type
        /// </summary>
        protected override TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(
            DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            // Cast throws if any config is not a DvEngineColorChannelConfiguration. The query is
            // deferred, so the IDs are read only when PartnerChannelIDs is enumerated. With no
            // Color2 or Color3 bottom configs, it yields an empty sequence.
            var channel2IDs =
                dvEngineColorChannelConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                    .Where(
                        c =>
                            c.ImageType is ChemoColor2BottomImageType ||
                            c.ImageType is ChemoColor3BottomImageType)
                    .Select(c => (uint) c.ChannelID);

            return new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.TwoDimC1,
                PartnerChannelIDs = channel2IDs,
            };
        }

        public override JobImageType MyImprovedImageType(bool isDualPlaneAnalysis)
        {
            // isDualPlaneAnalysis is ignored, so the bottom plane always maps to
            // ChemoColor1BottomPreProc.
            return JobImageTypeCode.ChemoColor1BottomPreProc.ToJobImageType();
        }

        public override string FormatColorMouseOver(
            Cube cube, AcquisitionType at, DvObjectToolTipInfo tts,
            int ttChannelID, bool isCalTest)
        {
            // at and isCalTest are not used. Only the channel type, the "Bottom" label, the cube
            // and the tooltip info shape the text.
            var fmt = new ChemoColorTooltip();
            return fmt.FormatColorMouseOver(ChannelType, "Bottom", cube, tts, ttChannelID);
        }
    }
}
