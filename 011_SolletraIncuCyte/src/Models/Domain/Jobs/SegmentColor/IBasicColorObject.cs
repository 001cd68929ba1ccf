/*
 * One segmented colour object that is also filterable, with centroid, area, eccentricity, mean
 * intensity and integrated intensity.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public interface IBasicColorObject : IAlysObject, IFilteredObject
    {
        float CentroidX { get; }
        float CentroidY { get; }
        float Area { get; }
        float Eccentricity { get; }
        float MeanIntensity { get; }
        float IntegratedIntensity { get; }
    }
}
