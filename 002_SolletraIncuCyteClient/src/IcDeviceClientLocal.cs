using Solletra.IncuCyte.Client.Stores.RemoteDeviceClients;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// The session of a program running for a device as the
    /// device's system user, its job processor, rather than a signed-in user.
    /// </summary>
    public static class IcDeviceClientLocal
    {
        /// <summary>
        /// Logs in as the device's job processor; the session's stores make their images and task
        /// processors through factoryFactory.
        /// </summary>
        public static IIncuCyteSession CreateAsSystem(IFactoryFactory factoryFactory, IncuCyteUserPreferences prefs, string sessionDescriptor)
        {
            var session = IncuCyteDeviceClient.CreateJobProcessorDeviceClient(sessionDescriptor, prefs);
            ((RemoteDeviceClientStoreSet)session.Stores()).FactoryFactory = factoryFactory;
            return session;
        }
    }
}
