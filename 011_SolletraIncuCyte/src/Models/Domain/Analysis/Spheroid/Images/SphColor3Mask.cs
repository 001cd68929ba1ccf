/*
 * Holds the third-color spheroid mask. It can be built from services and an identifier, or from a
 * task result, in which case it takes the Color3 entry and status.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    public class SphColor3Mask : SphColorMask
    {
        public SphColor3Mask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(aServices, aIdentifier, new SphColor3MaskType()) { }

        public SphColor3Mask(ScanVesselImageInfo aSourceInfo, IBaseSphTaskResult aResult) : base(aSourceInfo, aResult.Status, aResult.TaskResults.Color3, new SphColor3MaskType()) { }
    }
}
