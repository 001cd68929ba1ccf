/*
 * Color mask for the Color2Top channel, either loaded later through job image services by
 * identifier or built at once from a chemotaxis task result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public class ChemoColor2TopMask : ChemoColorMask
    {
        public ChemoColor2TopMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) :
            base(aServices, new ChemoColor2TopMaskType(), aIdentifier)
        { }

        /// <summary>
        /// Takes the status and the Color2Top entry from the same task result.
        /// </summary>
        public ChemoColor2TopMask(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aResult) :
            base(new ChemoColor2TopMaskType(), aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color2Top)
        { }
    }
}
