/*
 * Estimates a vessel's scan time as a float for a build type.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public interface IEstimateScanTime
    {
        float Estimate(Vessel vessel, BuildType buildType);
    }
}
