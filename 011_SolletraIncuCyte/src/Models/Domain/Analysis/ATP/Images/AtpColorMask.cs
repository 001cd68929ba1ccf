/*
 * Builds the color-channel segmentation mask of an ATP analysis. Every instance shares one static
 * mask image type. It can be built either from job-image services and a task identifier, or from a
 * scan vessel image's info plus an ATP task result, whose status and color channel results go to
 * the base mask.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images
{
    public class AtpColorMask : AlysJobMask<IATPObject, IATPMetrics>
    {
        /// <summary>
        /// Static, so every instance passes the same image type object to the base class.
        /// </summary>
        private static readonly AtpColorMaskImageType MyImageType = new AtpColorMaskImageType();

        public AtpColorMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(MyImageType, aServices, aIdentifier)
        {
        }

        public AtpColorMask(ScanVesselImageInfo aSourceInfo, AtpTaskResult aResult )
            : base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color)
        {
        }
        
    }
}
