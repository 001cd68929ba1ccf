/*
 * Describes the chemotaxis Color1 top-plane image type. It supplies the type code and the file
 * name component, creates ChemoColor1TopImage objects, and picks the top Color1 metrics out of a
 * ChemoMetrics bundle. Mouse-over text is built through ChemoColorTooltip with the label "Top".
 * Its 2D histogram spec pairs this channel with any configured Color2 and Color3 top channels.
 * Unlike the bottom type, its improved job image type depends on whether the analysis is
 * dual-plane.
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

    public class ChemoColor1TopImageType : Color1TopImageType, IChemoProducesMetricsImageType
    {
        public override ScanVesselImageTypeCode TypeCode
        {
            get { return ScanVesselImageTypeCode.ChemoColor1Top; }
        }

        public override string FileNameImageTypeComponent
        {
            get { return "ChemoC1T"; }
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
            // ChemoColor1TopImageType rather than reusing this instance.
            return new ChemoColor1TopImage(svcs, loadContext, i, cubeColorName, retrySpec, config);
        }

        public IChannelMetrics GetMyMetrics(ChemoMetrics metrics)
        {
            return metrics.Color1TopMetrics;
        }

        /// <summary>
        /// A new DvColorHistogramSpec for this Phase-Channel-Type
        /// </summary>
        protected override TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(
            DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            // Cast throws if any config is not a DvEngineColorChannelConfiguration. The query is
            // deferred, so the IDs are read only when PartnerChannelIDs is enumerated. With no
            // Color2 or Color3 top configs, it yields an empty sequence.
            var channel2IDs =
                dvEngineColorChannelConfigList.ChannelConfigs
                    .Cast<DvEngineColorChannelConfiguration>().Where(
                        c =>
                            c.ImageType is ChemoColor2TopImageType ||
                            c.ImageType is ChemoColor3TopImageType)
                    .Select(c => (uint) c.ChannelID);

            return new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.TwoDimC1,
                PartnerChannelIDs = channel2IDs,
            };
        }

        public override JobImageType MyImprovedImageType(bool isDualPlaneAnalysis)
        {
            // With isDualPlaneAnalysis true this gives ChemoColor1TopPreProc. With false it gives
            // ChemoColor1TopBackground.
            if (isDualPlaneAnalysis)
                return JobImageTypeCode.ChemoColor1TopPreProc.ToJobImageType();
            return JobImageTypeCode.ChemoColor1TopBackground.ToJobImageType();
        }

        public override string FormatColorMouseOver(
            Cube cube, AcquisitionType at, DvObjectToolTipInfo tts,
            int ttChannelID, bool isCalTest)
        {
            // at and isCalTest are not used. Only the channel type, the "Top" label, the cube and
            // the tooltip info shape the text.
            var fmt = new ChemoColorTooltip();
            return fmt.FormatColorMouseOver(ChannelType, "Top", cube, tts, ttChannelID);
        }
    }
}
