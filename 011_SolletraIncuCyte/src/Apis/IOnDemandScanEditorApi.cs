/*
 * Gives an on-demand scan editor the current optics configuration, device activity and the vessel
 * editor API it hands off to.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface IOnDemandScanEditorApi
    {
        ScheduleOpticsConfig CurrentScheduleOpticsConfig();
        DeviceActivity DeviceActivity();

        IOnDemandVesselEditorApi OnDemandVesselEditorApi();
    }
}
