/*
 * One brightfield spheroid object, also an IAlysObject and IFilteredObject. It has area,
 * eccentricity, brightfield intensity, and mean and integrated intensity in each of three colours.
 */
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField
{
    public interface ISphBfObject : IAlysObject, IFilteredObject
    {
        float Area { get; }
        float Color1MeanIntensity { get; }
        float Color1IntegratedIntensity { get; }
        float Color2MeanIntensity { get; }
        float Color2IntegratedIntensity { get; }
        float Color3MeanIntensity { get; }
        float Color3IntegratedIntensity { get; }
        float Eccentricity { get; }

        float BrightfieldIntensity { get; }
    }
}
