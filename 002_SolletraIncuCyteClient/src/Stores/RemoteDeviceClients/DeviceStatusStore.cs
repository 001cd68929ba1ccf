using System;
using System.Threading.Tasks;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's status: the status update from its device/status route (kept in the store
    /// set's session cache, like every session's), its activity, hardware and clock through its
    /// Standard and first-connection services.
    /// </summary>
    public class DeviceStatusStore : IDeviceStatusStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;
        private DeviceStatusCommonStore _commonStore;

        public DeviceStatusStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private DeviceStatusCommonStore CommonStore
        {
            get { return _commonStore ?? (_commonStore = new DeviceStatusCommonStore(StoreSet.ClockDiff, GetHardwareConfig().BuildType)); }
        }

        public async Task<DeviceStatusUpdatePair> GetDeviceStatusUpdatePair(StatusThumbprint thumbprint)
        {
            var state = await new CheckStatusStoreRequests(StoreSet.RequestHandler).GetDeviceStatusUpdate(thumbprint);
            return new DeviceStatusUpdatePair(state, new DeviceStatusUpdate(state, StoreSet.Cache));
        }

        /// <summary>
        /// The next scan the update names goes to the schedule store.
        /// </summary>
        public async Task<DeviceStatusUpdate> GetDeviceStatusUpdate()
        {
            return await CommonStore.GetDeviceStatusUpdate(GetDeviceStatusUpdatePair, StoreSet.Cache, ((ScheduleStore)StoreSet.Schedules()).SetNextScan);
        }

        public async Task<DeviceStatusUpdateState> CheckForNewSchedules(StatusThumbprint thumbprint)
        {
            return await new CheckStatusStoreRequests(StoreSet.RequestHandler).CheckForNewSchedules(thumbprint);
        }

        /// <summary>
        /// True asks the device; false returns the activity of the last status update.
        /// </summary>
        public DeviceActivity DeviceActivity(bool bypassChache)
        {
            if (!bypassChache)
                return CommonStore.GetDeviceActivity(StoreSet.Cache);
            var code = new GetDeviceActivityReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do().Value;
            return ((DeviceActivityTypeCode)Enum.Parse(typeof(DeviceActivityTypeCode), code.ToString())).ToDeviceActivity();
        }

        public bool GetIsAutomationMode()
        {
            return CommonStore.GetIsAutomationMode(StoreSet.Cache);
        }

        public HardwareConfig GetHardwareConfig()
        {
            return new HardwareConfig(new GetHardwareConfigReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do().Value);
        }

        public TimeSpan ClockDiff()
        {
            return CommonStore.ClockDiff;
        }

        /// <summary>
        /// The device's clock less this machine's, read again from the device.
        /// </summary>
        public TimeSpan RefreshClockDiff()
        {
            var diff = new GetDeviceTimeReq().Do(StoreSet.DeviceDescriptor).ToDateTime() - DateTime.Now;
            CommonStore.RefreshClockDiff(diff);
            return diff;
        }

        public DateTimeSummary DateTimeSummary()
        {
            throw StoreSet.NotBuilt("DeviceStatusStore.DateTimeSummary");
        }

        /// <summary>
        /// The device can be connected to while it answers its clock request.
        /// </summary>
        public bool CanConnect()
        {
            try
            {
                new GetDeviceTimeReq().Do(StoreSet.DeviceDescriptor);
                return true;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                return false;
            }
        }

        public IcModel GetIcModel()
        {
            using (var req = new WebServices.Requests.DeviceStatuses.GetIcModelReq { DeviceDescriptor = StoreSet.DeviceDescriptor })
            {
                return req.Do<IcModelState>(StoreSet.AuthInfo).ToIcModel();
            }
        }
    }
}
