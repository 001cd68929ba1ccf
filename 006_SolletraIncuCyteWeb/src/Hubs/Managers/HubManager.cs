/*
 * Base class for the hub managers that holds the typed client proxy for hub H and creates a new
 * device server per call.
 */
using Solletra.IncuCyte.Server;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;

namespace Solletra.IncuCyte.Web.Hubs.Managers
{
    public abstract class HubManager<H, C> where H : SnHub<C> where C : class
    {
        protected HubManager()
        {
            // Resolved once per manager; the singletons keep it for their lifetime.
            Clients = GlobalHost.ConnectionManager.GetHubContext<H, C>().Clients;
        }

        protected IHubConnectionContext<C> Clients { get; }

        protected static IncuCyteDeviceServer Device(int? jobID)
        {
            return new IncuCyteDeviceServer(jobID);
        }

        protected static IncuCyteDeviceServer Device()
        {
            return Device(null);
        }
    }
}
