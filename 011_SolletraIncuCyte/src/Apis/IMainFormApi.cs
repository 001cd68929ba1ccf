/*
 * Supplies the main form with the user, the IcModel and accessors to the device connection event
 * and supported vessel type APIs.
 */
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IMainFormApi
    {
        User User();
        IcModel GetIcModel();
        IDeviceConnectionScanDateTimeEventArgsApi DeviceConnectionScanDateTimeEventArgsApi();
        IViewSupportedVesselTypesApi ViewSupportedVesselTypesApi();
    }
}
