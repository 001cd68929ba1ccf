/*
 * Image type for the first color acquired in a single plane: it tags file names with C1, selects
 * the first color's on-state, allows background subtraction and builds Color1SinglePlaneImage
 * instances. Its 2D histogram spec pairs this channel with the second- and third-color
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
    public class Color1SinglePlaneImageType : Color1ImageType
    {
        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.Color1SinglePlane;

        public override string FileNameImageTypeComponent => "C1";

        public override string UserPrefPrefix => FriendlyName;

        public override bool IsSinglePlaneAcq => true;

        public override bool IsColorSinglePlaneAcq => true;

        protected override ImageChannelOnState SelectImageChannelOnStateFrom(ImageChannelOnStateSetExt val)
        {
            return val.Colors.Color1;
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
            return new Color1SinglePlaneImage(svcs, loadContext, i, cubeColorName, retrySpec, config);
        }

        public override bool CanHaveBackSub => true;

        /// <summary>
        /// Partners are all channels whose image type is a second- or third-color single plane;
        /// e.g. channels 4 (C1), 5 (C2) and 6 (C3) give partners 5 and 6. The query is lazy, so the
        /// Cast only throws, on a config of another class, when PartnerChannelIDs is enumerated.
        /// </summary>
        protected override TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            var partnerChannelIds =
                dvEngineColorChannelConfigList.ChannelConfigs
                    .Cast<DvEngineColorChannelConfiguration>()
                    .Where(c => (c.ImageType is Color2SinglePlaneImageType || c.ImageType is Color3SinglePlaneImageType))
                    .Select(c => (UInt32)c.ChannelID);

            var newHistogramSpec = new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.TwoDimC1,
                PartnerChannelIDs = partnerChannelIds
            };
            return newHistogramSpec;
        }
        /// <summary>
        /// The flag is ignored; the first-color background single-plane type is returned for both
        /// analysis modes.
        /// </summary>
        public override JobImageType MyImprovedImageType(Boolean isDualPlaneAnalysis)
        {
            return JobImageTypeCode.Color1BackgroundSinglePlane.ToJobImageType();
        }
    }
}
