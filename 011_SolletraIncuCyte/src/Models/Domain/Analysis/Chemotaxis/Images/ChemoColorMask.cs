/*
 * Shared base for chemotaxis color masks. It fixes the segmentation types to basic color objects
 * and metrics and restricts the image type to ChemoColorMaskType. One constructor defers loading
 * to job image services by task identifier; the other builds from a color channel task result and
 * its status.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public abstract class ChemoColorMask : AlysJobMask<IBasicColorObject, IBasicColorMetrics>
    {
        /// <summary>
        /// The base expects the image type first, so the arguments are reordered before being
        /// passed on.
        /// </summary>
        protected ChemoColorMask(IJobImageServices aServices, ChemoColorMaskType aImageType, JobTaskIdentifier aIdentifier) :
            base(aImageType, aServices, aIdentifier)
        { }

        protected ChemoColorMask(ChemoColorMaskType aImageType, ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus,
            ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> aColorResult) :
            base(aImageType, aSourceInfo, aStatus, aColorResult)
        { }
    }
}
