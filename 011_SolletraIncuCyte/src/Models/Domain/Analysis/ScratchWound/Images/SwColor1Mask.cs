/*
 * Mask for the first color channel. One constructor loads later through services by task
 * identifier. The other builds straight from a task result's Color1 channel result and status.
 * Both use SwColor1MaskImageType.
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
    public class SwColor1Mask : SwColorMask
    {
        public SwColor1Mask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(aServices, aIdentifier, new SwColor1MaskImageType()) { }
        /// <summary>
        /// Dereferences aResult directly and creates a new image-type instance on each call.
        /// </summary>
        public SwColor1Mask(ScanVesselImageInfo aSourceInfo, SwTaskResult aResult) : base(aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color1, new SwColor1MaskImageType()) { }
    }
}
