/*
 * Represents the skeleton mask of an angiogenesis task as a job mask over tube objects and tube
 * metrics, the same object and metric types the tube mask uses.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images
{
    public class AngSkeletonMask : AlysJobMask<IAngTubeObject, IAngTubeMetrics>
    {
        /// <summary>
        /// One image type instance is shared by every skeleton mask, and both constructors pass it
        /// to the base.
        /// </summary>
        private static readonly AngSkeletonMaskImageType MyImageType = new AngSkeletonMaskImageType();

        public AngSkeletonMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(MyImageType, aServices, aIdentifier)
        {
        }

        /// <summary>
        /// Builds the mask from a task result, taking its status and its skeleton channel result.
        /// </summary>
        public AngSkeletonMask(ScanVesselImageInfo aSourceInfo, AngTaskResult aResult) : base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Skeleton)
        {
        }
    }
}
