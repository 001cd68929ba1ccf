/*
 * Color mask for the Color2Bottom channel, either loaded later through job image services by task
 * identifier or built at once from a chemotaxis task result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public class ChemoColor2BottomMask : ChemoColorMask
    {
        public ChemoColor2BottomMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) :
            base(aServices, new ChemoColor2BottomMaskType(), aIdentifier)
        { }

        /// <summary>
        /// Takes the status and the Color2Bottom entry from the same task result.
        /// </summary>
        public ChemoColor2BottomMask(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aResult) :
            base(new ChemoColor2BottomMaskType(), aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color2Bottom)
        { }

    }
}
