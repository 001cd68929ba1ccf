/*
 * Gives a log control the device descriptor, user, preferences, About details and a LogEntryApi
 * accessor. SessionIdentifier comes from ISessionIdentifierProvider.
 */
using System;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface ILogControlApi : ISessionIdentifierProvider
    {
        String DeviceDescriptor();
        User User();
        IncuCyteUserPreferences UserPrefs();
        IAboutDeviceDetails GetAboutDeviceDetails();
        
        ILogEntryApi LogEntryApi();
    }
}
