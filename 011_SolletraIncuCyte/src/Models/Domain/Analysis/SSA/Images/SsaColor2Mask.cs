/*
 * A Color2-type mask image, built either from job image services and a task identifier, or from a
 * task result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images
{
    public class SsaColor2Mask : SsaColorMask
    {
        public SsaColor2Mask(IJobImageServices  aServices,
                             JobTaskIdentifier  aIdentifier) : base(aServices, aIdentifier, new SsaColor2MaskType()) {}

        /// <summary>
        /// Takes the result set's Color entry, which is the first non-null of the C1, C2 and C3
        /// results.
        /// </summary>
        public SsaColor2Mask(ScanVesselImageInfo aSourceInfo,
                             SsaTaskResult       aResult) : base(aSourceInfo,
                                                                 aResult.Status,
                                                                 aResult.ChannelTaskResults.Color,
                                                                 new SsaColor2MaskType()) {}
    }
}
