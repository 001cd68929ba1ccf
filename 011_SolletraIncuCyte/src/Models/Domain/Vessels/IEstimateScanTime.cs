using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.PlateDrives;
using Solletra.IncuCyte.Models.Devices.Scanners;
using Solletra.IncuCyte.Models.Domain.AppSetting;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public interface IEstimateScanTime
    {
        float Estimate(Vessel vessel, BuildType buildType);
    }
}
