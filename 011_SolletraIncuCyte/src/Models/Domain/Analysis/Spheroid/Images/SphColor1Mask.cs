/*
 * Holds the first-color spheroid mask. It can be built from services and an identifier, or from a
 * task result, in which case it takes the result's Color1 entry and status.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    public class SphColor1Mask : SphColorMask
    {
        public SphColor1Mask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(aServices, aIdentifier, new SphColor1MaskType()) { }

        public SphColor1Mask(ScanVesselImageInfo aSourceInfo, IBaseSphTaskResult aResult) : base(aSourceInfo, aResult.Status, aResult.TaskResults.Color1, new SphColor1MaskType()) { }
    }
}
