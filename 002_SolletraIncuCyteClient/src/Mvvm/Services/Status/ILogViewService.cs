using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Status
{
    /// <summary>
    /// Service providing methods for the Log ViewModel
    /// </summary>
    public interface ILogViewService
    {
        /// <summary>
        /// Get the footer information text for the Log
        /// </summary>
        /// <param name="sessionIdentifier">The unique ID for the current client application session</param>
        /// <param name="deviceDetails">The IAboutDeviceDetails interface giving details about the device the client is connected to</param>
        /// <returns>The footer text for the Log</returns>
        string LogFooter(string sessionIdentifier, IAboutDeviceDetails deviceDetails);
    }
}
