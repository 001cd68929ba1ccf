using Microsoft.AspNet.SignalR;
using Solletra.IncuCyte.Server;

namespace Solletra.IncuCyte.Web.Hubs
{
    /// <summary>
    /// Base for the device hubs; T is the interface of the hub's clients. Each Device call returns a
    /// new server object, which callers dispose with using.
    /// </summary>
    public abstract class SnHub<T> : Hub<T> where T : class
    {
        protected IncuCyteDeviceServer Device(int? jobID)
        {
            return new IncuCyteDeviceServer(jobID);
        }

        protected IncuCyteDeviceServer Device()
        {
            return Device(null);
        }
    }
}
