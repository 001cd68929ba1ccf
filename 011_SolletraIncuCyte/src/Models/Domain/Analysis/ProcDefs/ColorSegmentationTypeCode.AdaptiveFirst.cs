/*
 * Lists ten colour segmentation methods with explicit codes 1 to 10. The default value 0 names
 * none of them, so an unset value can be told apart.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public enum ColorSegmentationTypeCode
    {
        Adaptive = 1,
        FixedThreshold = 2,
        TopHatBackSub = 3,
        HysteresisThreshold = 4,
        NoMask = 5,
        NoMaskTopHat = 6,
        RelativeNoTopHat = 7,
        SsaRelativeTopHat = 8,
        SurfaceFitBackSub = 9,
        NoMaskSurfaceFit = 10
    }
}
