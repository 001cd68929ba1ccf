using System.ServiceModel;
using Solletra.IncuCyte.Models.Devices.PowerDowns;

namespace Solletra.IncuCyte.Web.Services.Interfaces
{
    /// <summary>
    /// Implemented by the client; the device calls it over the duplex session set up by
    /// RegisterCallbackClient.
    /// </summary>
    public interface IDeviceOperatingSystemCallback
    {
        /// <summary>
        /// Asks the client if they have a currently active GUI.
        /// </summary>
        /// <returns>True if instument has a GUI application, otherwise false</returns>
        [OperationContract(IsOneWay=false)]
        bool ConsoleGuiPresent();


        /// <summary>
        /// Device-to-GUI 'reShut' service.  This service is implemented by
        /// Silverlight clients that support a console builtin GUI and has the
        /// same interface and functionality as our ReShutService, intent is
        /// to cleanly shut down a GUI application.
        /// </summary>
        /// <param name="powerDownRequest">The 'request'</param>
        [OperationContract(IsOneWay=true)]
        void PowerDownRequestReceived(PowerDownRequest powerDownRequest);

    }
}
