/*
 * Holds the second-color spheroid mask. It can be built from services and an identifier, or from a
 * task result, in which case it takes the Color2 entry and status.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    public class SphColor2Mask : SphColorMask
    {
        public SphColor2Mask(IJobImageServices aServices, JobTaskIdentifier aIdentifier) : base(aServices, aIdentifier, new SphColor2MaskType()) { }

        public SphColor2Mask(ScanVesselImageInfo aSourceInfo, IBaseSphTaskResult aResult) : base(aSourceInfo, aResult.Status, aResult.TaskResults.Color2, new SphColor2MaskType()) {}
    }
}
