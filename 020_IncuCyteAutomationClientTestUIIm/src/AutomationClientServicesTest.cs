/*
 * Implements the automation client services so that both code conversions always throw an
 * AutomationException that carries the input value, letting callers exercise their error handling.
 */
using Solletra.IncuCyte.AutomationApi;
using Solletra.IncuCyte.AutomationApi.Exceptions;
using Solletra.IncuCyte.AutomationApi.Implementation;
using Solletra.IncuCyte.Models.Devices;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    /// <summary>
    /// Class for testing error handling and undocumented behavior.
    /// </summary>
    public class AutomationClientServicesTest : IAutomationClientServices
    {
        #region Implementation of IAutomationClientServices
        DeviceActivityCode IAutomationClientServices.ToDeviceActivityCode(DeviceActivityTypeCode? val)
        {
            // A null input formats as an empty string, so the message then reads "Testing:
            // throwing on ."
            throw new AutomationException(string.Format("Testing: throwing on {0}.", val));
        }

        DrawerStateCode IAutomationClientServices.ToDrawerStatusCode(DrawerStatusTypeCode? val)
        {
            throw new AutomationException(string.Format("Testing: throwing on {0}.", val));
        }
        #endregion
    }
}
