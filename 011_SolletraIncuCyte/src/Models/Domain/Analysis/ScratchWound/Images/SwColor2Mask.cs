/*
 * Mask for the second color channel. One constructor loads through services by identifier. The
 * other builds from a task result's Color2 channel result and status. Both use
 * SwColor2MaskImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images
{
    public class SwColor2Mask : SwColorMask
    {
        public SwColor2Mask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(aServices, aIdentifier, new SwColor2MaskImageType()) { }
        /// <summary>
        /// Picks ChannelTaskResults.Color2; changing only this member choice moves the mask to
        /// another channel.
        /// </summary>
        public SwColor2Mask(ScanVesselImageInfo aSourceInfo, SwTaskResult aResult) : base(aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color2, new SwColor2MaskImageType()) { }
    }
}
