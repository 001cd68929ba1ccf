using System;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's vessel database update through its Standard service, made as the session's
    /// user.
    /// </summary>
    public class UpdateDatabaseStore : IUpdateDatabaseStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public UpdateDatabaseStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// A refusal the device reports (its activity allows no update, the SQL fails) comes back
        /// as a failed result carrying the device's message.
        /// </summary>
        public UpdateVesselwareResult UpdateDatabase(byte[] vesselWareBytes)
        {
            try
            {
                new UpdateDatabaseReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(vesselWareBytes, StoreSet.CurrentUser.ID);
                return new UpdateVesselwareResult(true, null, null);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                return new UpdateVesselwareResult(false, ex.Message, ex.GetFullReport());
            }
        }

        public string GetVesselWareVersion()
        {
            return new GetVesselWareVersionReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do().Value;
        }
    }
}
