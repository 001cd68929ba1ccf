/*
 * One segmented ATP object that is also filterable. It has a centroid, area and eccentricity, FRET
 * and acceptor mean and integrated intensities, and its FretRatio.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public interface IATPObject : IAlysObject, IFilteredObject
    {
        float CentroidX { get; }
        float CentroidY { get; }     
        float Area { get; }
        float Eccentricity { get; }      
        float FretMeanIntensity { get; }
        float FretIntegratedIntensity { get; }
        float AcceptorIntegratedIntensity { get; }
        float AcceptorMeanIntensity { get; }
        float FretRatio { get; }
    }
}
