/*
 * Represents the nucleus segmentation mask of an angiogenesis task as a job mask whose objects are
 * basic color objects and whose metrics are nucleus metrics.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images
{
    public class AngNucleusMask : AlysJobMask<IBasicColorObject, IAngNucleusMetrics>
    {
        private static readonly AngNucleusMaskImageType MyImageType = new AngNucleusMaskImageType();

        public AngNucleusMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(MyImageType, aServices, aIdentifier)
        {
        }

        /// <summary>
        /// Builds the mask from a task result by pairing the result's overall status with its
        /// nucleus channel result. AngTaskResultState treats that channel result as possibly null.
        /// </summary>
        public AngNucleusMask(ScanVesselImageInfo aSourceInfo, AngTaskResult aResult) : base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Nucleus)
        {
        }
    }
}
