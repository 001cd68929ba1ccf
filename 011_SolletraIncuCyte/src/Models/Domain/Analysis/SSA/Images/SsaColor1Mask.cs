/*
 * A Color1-type mask image, built either from job image services and a task identifier, or from a
 * task result's status and its Color channel result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images
{
    public class SsaColor1Mask : SsaColorMask
    {
        public SsaColor1Mask(IJobImageServices  aServices,
                             JobTaskIdentifier  aIdentifier) : base(aServices, aIdentifier, new SsaColor1MaskType()) {}

        public SsaColor1Mask(ScanVesselImageInfo aSourceInfo,
                             SsaTaskResult       aResult) : base(aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color, new SsaColor1MaskType()) {}
    }
}
