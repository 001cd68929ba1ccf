/*
 * Shared base for chemotaxis phase masks. It ties the segmentation types to phase objects and
 * phase metrics and restricts the image type to ChemoPhaseMaskType. One constructor loads later
 * through job image services by identifier; the other builds from a phase channel task result and
 * its status.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public abstract class ChemoPhaseMask : AlysJobMask<IPhaseObject, IPhaseMetrics>
    {
        /// <summary>
        /// The arguments are reordered into the type-first order the base expects.
        /// </summary>
        protected ChemoPhaseMask(IJobImageServices aServices, ChemoPhaseMaskType aJobImageType, JobTaskIdentifier aIdentifier) :
            base(aJobImageType,aServices,aIdentifier)
        {}

        protected ChemoPhaseMask(ChemoPhaseMaskType aJobImageType, ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus,
            AlysChannelTaskResult<IPhaseObject, IPhaseMetrics> aResult) : 
            base(aJobImageType, aSourceInfo, aStatus,aResult)
        {}
    }
}
