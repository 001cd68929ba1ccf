/*
 * Builds the phase-channel segmentation mask of an ATP analysis. One static phase mask image type
 * is shared by all instances. It is built either from job-image services and a task identifier, or
 * from image info plus an ATP task result, whose status and phase channel results go to the base
 * mask.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images
{
    public class AtpPhaseMask : AlysJobMask<IPhaseObject, IPhaseMetrics>
    {
        /// <summary>
        /// Shared by every instance through the base constructor.
        /// </summary>
        private static readonly AtpPhaseMaskImageType MyImageType = new AtpPhaseMaskImageType();

        public AtpPhaseMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(MyImageType, aServices, aIdentifier)
        {
        }

        public AtpPhaseMask(ScanVesselImageInfo aSourceInfo, AtpTaskResult aResult )
            : base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Phase)
        {
        }
    }
}
