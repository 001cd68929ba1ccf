/*
 * Mask for the third color channel. One constructor loads through services by identifier. The
 * other builds from a task result's Color3 channel result and status. Both use
 * SwColor3MaskImageType.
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
    public class SwColor3Mask : SwColorMask
    {
        public SwColor3Mask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(aServices, aIdentifier, new SwColor3MaskImageType()) { }
        /// <summary>
        /// Picks ChannelTaskResults.Color3 and creates a new image-type instance on each call.
        /// </summary>
        public SwColor3Mask(ScanVesselImageInfo aSourceInfo, SwTaskResult aResult) : base(aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color3, new SwColor3MaskImageType()) { }
    }
}
