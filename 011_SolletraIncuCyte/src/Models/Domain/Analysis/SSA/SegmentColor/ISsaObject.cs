/*
 * One SSA object, also an IAlysObject and IFilteredObject, with area, eccentricity, an intensity
 * list beside its mean, and burst figures.
 */
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor
{
    public interface ISsaObject : IAlysObject, IFilteredObject
    {
        float Area { get; }
        float Eccentricity { get; }
        List<float> Intensity { get; }
        float MeanIntensity { get; }
        float MaxBurstIntensity { get; }
        float BurstRate { get; }
        float BurstDuration { get; }
        float BurstStrength { get; }
    }
}
