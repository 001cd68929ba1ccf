/*
 * One object in an overlap mask that is also filterable. It has a centroid and area, and a mean
 * and an integrated intensity for each of FLR1, FLR2 and FLR3.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public interface IOverlapObject : IAlysObject, IFilteredObject
    {
        float CentroidX { get; }
        float CentroidY { get; }
        float Area { get; }
        float FLR1MeanIntensity { get; }
        float FLR2MeanIntensity { get; }
        float FLR3MeanIntensity { get; }
        float FLR1IntegratedIntensity { get; }
        float FLR2IntegratedIntensity { get; }
        float FLR3IntegratedIntensity { get; }
    }
}
