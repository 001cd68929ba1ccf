/*
 * An abstract base that gives the three color masks their two construction paths: a lazy load by
 * services and identifier, or an immediate build from a color channel result and task status.
 * Subclasses differ only in the channel they pick and their image type, and all share the
 * IBasicColorObject and ISwColorMetrics typing.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images
{
    public abstract class SwColorMask : AlysJobMask<IBasicColorObject, ISwColorMetrics>
    {
        protected SwColorMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier, SwColorMaskImageType aImageType) : base(aImageType, aServices, aIdentifier) { }
        /// <summary>
        /// The caller chooses which channel's result to pass; the status comes from the whole task
        /// result.
        /// </summary>
        protected SwColorMask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus, ColorAlysChannelTaskResult<IBasicColorObject, ISwColorMetrics> aColorResult, SwColorMaskImageType aImageType) : base(aImageType, aSourceInfo, aStatus, aColorResult) { }
    }
}
