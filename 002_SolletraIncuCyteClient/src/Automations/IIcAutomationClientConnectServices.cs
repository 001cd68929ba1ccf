/*
 * Connect operations for automation clients: a descriptor-based login returning ConnectState, and
 * building a device client from an existing user, preferences and authorization.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Automations
{
    public interface IIcAutomationClientConnectServices
    {
        ConnectState ConnectAndLogin(string deviceDescriptor, string userName, string userPasswordEncrypted);
        IncuCyteDeviceClient NewDeviceClient(
            string deviceDescriptor,
            UserState user, 
            IncuCyteUserPreferences userPrefs,
            AuthorizationInfo authInfo);
    }
}
