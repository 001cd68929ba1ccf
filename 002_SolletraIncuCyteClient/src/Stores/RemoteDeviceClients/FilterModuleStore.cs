/*
 * Detects and responds to a changed filter module on the device through asynchronous requests. A
 * fresh FilterModuleStoreRequests, bound to the store set's request handler, carries out each
 * call. The store returns those tasks directly, except when detecting a change: there it awaits
 * the answer so it can wrap it in an ExpectedAndDetectedCube.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's filter module checks through its filtermodule routes (the unused
    /// FilterModuleStoreRequests).
    /// </summary>
    public class FilterModuleStore : IFilterModuleStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public FilterModuleStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private FilterModuleStoreRequests Requests
        {
            // Built anew on every access, so no request object outlives a single call.
            get { return new FilterModuleStoreRequests(StoreSet.RequestHandler); }
        }

        public async Task<ExpectedAndDetectedCube> DetectFilterModuleChanged()
        {
            return new ExpectedAndDetectedCube(await Requests.CheckForNewFilterModule());
        }

        public Task<bool> ResetDeviceForNewFilterModule(int userID)
        {
            return Requests.ResetDeviceForNewFilterModule(userID);
        }

        public Task<bool> SignalOpticsCheck()
        {
            return Requests.SignalOpticsCheck();
        }

        public Task<List<AcquisitionTypeSupportData>> GetFilterModuleCompatibleAcquistions()
        {
            return Requests.GetFilterModuleCompatibleAcquistions();
        }
    }
}
