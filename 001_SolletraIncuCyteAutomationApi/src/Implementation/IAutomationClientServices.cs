/*
 * Declares the two model-to-public code conversions, with the same parameter and return types as
 * AutomationEnumConverter's methods.
 */
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public interface IAutomationClientServices
    {
        DeviceActivityCode ToDeviceActivityCode(DeviceActivityTypeCode? val);

        DrawerStateCode ToDrawerStatusCode(DrawerStatusTypeCode? val);
    }
}
