/*
 * Base class of the per-color SSA mask images; it passes its mask type to AlysJobMask. Both
 * constructors are protected, so only subclasses create instances. One reloads a mask from job
 * image services and a task identifier. The other builds it from a source image, a task status and
 * a color channel result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images
{
    public class SsaColorMask : AlysJobMask<ISsaObject, ISsaMetrics>
    {
        protected SsaColorMask(IJobImageServices         aServices,
                               JobTaskIdentifier         aIdentifier,
                               SsaC1C2C3MaskImageType    maskType) : base(maskType, aServices, aIdentifier) {}

        protected SsaColorMask(ScanVesselImageInfo        aSourceInfo,
                               JobTaskStatus              status,
                               SsaColorChannelTaskResult  aColorResult,
                               SsaC1C2C3MaskImageType     maskType) : base(maskType, aSourceInfo, status, aColorResult) {}
    }
}
