/*
 * Represents the tube mask of an angiogenesis task as a job mask over tube objects and tube
 * metrics. It differs from the skeleton mask only in its image type and in reading the tube
 * channel result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images
{
    public class AngTubeMask : AlysJobMask<IAngTubeObject, IAngTubeMetrics>
    {
        private static readonly AngTubeMaskImageType MyImageType = new AngTubeMaskImageType();

        public AngTubeMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(MyImageType, aServices, aIdentifier)
		{
		}

        /// <summary>
        /// Builds the mask from a finished task result, taking its status and its tube channel
        /// result.
        /// </summary>
        public AngTubeMask(ScanVesselImageInfo aSourceInfo, AngTaskResult aResult) : base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Tube)
		{
		}
    }
}
