/*
 * Image type for the third color acquired in a single plane: it tags file names with C3, selects
 * the third color's on-state, allows background subtraction and builds Color3SinglePlaneImage
 * instances. Its 2D histogram spec pairs this channel with the first- and second-color
 * single-plane channels found in a DeepView config list.
 */
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IO;
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes
{
    public class Color3SinglePlaneImageType : Color3ImageType
    {
        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.Color3SinglePlane;

        public override string FileNameImageTypeComponent => "C3";

        public override string UserPrefPrefix => FriendlyName;

        public override bool IsSinglePlaneAcq => true;

        public override bool IsColorSinglePlaneAcq => true;

        protected override ImageChannelOnState SelectImageChannelOnStateFrom(ImageChannelOnStateSetExt val)
        {
            return val.Colors.Color3;
        }

        /// <summary>
        /// Forwards every argument as given, so the use config stays null when omitted.
        /// </summary>
        public override IColorImage CreateColorImage(
            IScanVesselImageServices svcs,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier i,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig config = null)
        {
            return new Color3SinglePlaneImage(svcs, loadContext, i, cubeColorName, retrySpec, config);
        }

        public override bool CanHaveBackSub => true;

        /// <summary>
        /// Partners are all channels whose image type is a first- or second-color single plane;
        /// e.g. channels 4 (C1), 5 (C2) and 6 (C3) give partners 4 and 5. The query is lazy, so the
        /// Cast only throws, on a config of another class, when PartnerChannelIDs is enumerated.
        /// </summary>
        protected override TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            var partnerChannelIds =
                dvEngineColorChannelConfigList.ChannelConfigs
                    .Cast<DvEngineColorChannelConfiguration>()
                    .Where(c => (c.ImageType is Color1SinglePlaneImageType || c.ImageType is Color2SinglePlaneImageType))
                    .Select(c => (UInt32)c.ChannelID);

            var newHistogramSpec = new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.TwoDimC2,
                PartnerChannelIDs = partnerChannelIds
            };
            return newHistogramSpec;
        }

        /// <summary>
        /// The flag is ignored; the third-color background single-plane type is returned for both
        /// analysis modes.
        /// </summary>
        public override JobImageType MyImprovedImageType(Boolean isDualPlaneAnalysis)
        {
            return JobImageTypeCode.Color3BackgroundSinglePlane.ToJobImageType();
        }
    }
}
