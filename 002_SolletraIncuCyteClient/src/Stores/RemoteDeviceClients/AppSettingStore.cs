using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.WebServices;
using Solletra.IO;
using IncuCyteWebApiRequestsRoot = Solletra.IncuCyte.WebServices.WebApiRequests;
using IncuCyteClientWebApiRequestsRoot = Solletra.IncuCyte.Client.WebServices.Requests;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// Client-side view of the controller's application settings. Nothing is cached, so every
    /// property read makes a fresh call to the controller's Standard service.
    /// </summary>
    public class AppSettingStore : RemoteDeviceClientStore, IAppSettingStore, IIcID
    {
        #region Constructors

        public AppSettingStore(RemoteDeviceClientStoreSet aStoreSet) : base(aStoreSet)
        { }

        #endregion

        #region Properties & Indexers

        public JobProcessorAppSettings JobProcessorAppSettings
        {
            get
            {
                // Only the seen-count limit and the sleep-after-load-exception value, in
                // milliseconds, are copied into the returned settings. A new instance is built on
                // every read, so callers who need a stable snapshot should keep one reference.
                var resp = Standard.Do(s => s.GetJobProcessorAppSettings());
                return new JobProcessorAppSettings(resp.JobProcessorTaskSeenCountLimit,
                                                   resp.TaskProcessorSleepAfterLoadException_ms);
            }
        }

        public string SystemIdentifier
        {
            get { return Standard.Do(s => s.GetSystemIdentifierAppSetting()).Value; }
        }

        /// <summary>
        /// ArchiveHardSizeLimit and ArchiveSoftSizeLimit come from separate calls, so comparing the
        /// two can mix values taken at different moments. The device sends each as text.
        /// </summary>
        public long ArchiveHardSizeLimit
        {
            get { return long.Parse(Standard.Do(s => s.GetArchiveHardSizeLimit()).Value); }
        }

        public long ArchiveSoftSizeLimit
        {
            get { return long.Parse(Standard.Do(s => s.GetArchiveSoftSizeLimit()).Value); }
        }

        /// <summary>
        /// ControllerMachineName and ControllerSerialNumber are read from the controller itself, so
        /// they describe the remote machine and not the one running this client.
        /// </summary>
        public string ControllerMachineName
        {
            get { return Standard.Do(s => s.GetControllerMachineNameAppSetting()).Value; }
        }

        public string ControllerSerialNumber
        {
            get { return Standard.Do(s => s.GetControllerSerialNumberAppSetting()).Value; }
        }

        public bool IsSolletraOwnedDevice
        {
            get { return Standard.Do(s => s.IsSolletraOwnedDevice()).Value; }
        }

        /// <summary>
        /// The device's Standard service, which serves its app settings.
        /// </summary>
        private IncuCyteClientWebApiRequestsRoot.StandardReq Standard
        {
            get { return new IncuCyteClientWebApiRequestsRoot.StandardReq(StoreSet.DeviceDescriptor); }
        }

        #endregion
    }
}
