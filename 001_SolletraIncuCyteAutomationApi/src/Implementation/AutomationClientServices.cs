/*
 * Default conversions for the exceptions AutomationClient wraps. Both explicit interface methods
 * forward nullable device-activity and drawer-status codes unchanged to AutomationEnumConverter,
 * and they can be called only through IAutomationClientServices.
 */
using Solletra.IncuCyte.Client.Automations;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public class AutomationClientServices : IAutomationClientServices
    {
        DeviceActivityCode IAutomationClientServices.ToDeviceActivityCode(DeviceActivityTypeCode? val)
        {
            return AutomationEnumConverter.ToDeviceActivityCode(val);
        }

        DrawerStateCode IAutomationClientServices.ToDrawerStatusCode(DrawerStatusTypeCode? val)
        {
            return AutomationEnumConverter.ToDrawerStateCode(val);
        }
    }
}
