/*
 * Describes the chemotaxis Color3 top-plane image type. It supplies the type code and the file
 * name component, creates ChemoColor3TopImage objects, and picks the Color3 top metrics out of a
 * ChemoMetrics bundle. Mouse-over text is built through ChemoColorTooltip with the label "Top".
 * Its 2D histogram spec uses the TwoDimC2 mode and pairs this channel with any configured Color1
 * and Color2 top channels. Its improved job image type depends on whether the analysis is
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

    public class ChemoColor3TopImageType : Color3TopImageType, IChemoProducesMetricsImageType
    {
        public override ScanVesselImageTypeCode TypeCode
        {
            get { return ScanVesselImageTypeCode.ChemoColor3Top; }
        }

        public override string FileNameImageTypeComponent
        {
            get { return "ChemoC3T"; }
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
            // ChemoColor3TopImageType rather than reusing this instance.
            return new ChemoColor3TopImage(svcs, loadContext, i, cubeColorName, retrySpec, config);
        }

        public IChannelMetrics GetMyMetrics(ChemoMetrics metrics)
        {
            return metrics.Color3TopMetrics;
        }

        /// <summary>
        /// A new DvColorHistogramSpec for this Phase-Channel-Type
        /// </summary>
        protected override TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(
            DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            // Cast throws if any config is not a DvEngineColorChannelConfiguration. The query is
            // deferred, so the IDs are read only when PartnerChannelIDs is enumerated. With no
            // Color1 or Color2 top configs, it yields an empty sequence.
            var channel2IDs =
                dvEngineColorChannelConfigList.ChannelConfigs
                    .Cast<DvEngineColorChannelConfiguration>().Where(
                        c =>
                            c.ImageType is ChemoColor1TopImageType ||
                            c.ImageType is ChemoColor2TopImageType)
                    .Select(c => (uint) c.ChannelID);

            return new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.TwoDimC2,
                PartnerChannelIDs = channel2IDs,
            };
        }

        public override JobImageType MyImprovedImageType(bool isDualPlaneAnalysis)
        {
            // With isDualPlaneAnalysis true this gives ChemoColor3TopPreProc. With false it gives
            // ChemoColor3TopBackground.
            if (isDualPlaneAnalysis)
                return JobImageTypeCode.ChemoColor3TopPreProc.ToJobImageType();
            return JobImageTypeCode.ChemoColor3TopBackground.ToJobImageType();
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
