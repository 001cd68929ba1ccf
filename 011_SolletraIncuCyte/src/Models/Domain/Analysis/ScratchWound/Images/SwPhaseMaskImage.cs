/*
 * The scratch-wound phase mask. One constructor loads later through services by task identifier.
 * The other builds straight from the task result's Phase channel and the overall status. Both use
 * one shared static SwPhaseMaskImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images
{
    public class SwPhaseMaskImage : AlysJobMask<IPhaseObject, ISwPhaseMetrics>
    {
        private static readonly SwPhaseMaskImageType MyImageType = new SwPhaseMaskImageType();

        public SwPhaseMaskImage(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(MyImageType, aServices, aIdentifier) { }

        /// <summary>
        /// Dereferences aResult directly; only the Phase channel result and the overall Status are
        /// passed on.
        /// </summary>
        public SwPhaseMaskImage(ScanVesselImageInfo aSourceInfo, SwTaskResult aResult) :
            base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Phase) { }

    }
}
