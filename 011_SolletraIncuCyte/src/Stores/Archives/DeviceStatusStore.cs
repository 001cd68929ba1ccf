using System;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.DateTimeManagement;

namespace Solletra.IncuCyte.Stores.Archives
{
    /// <summary>
    /// Store to handle device status and configuration
    /// </summary>
    public class DeviceStatusStore : ArchiveStoreBase, IDeviceStatusStore
    {
        /// <summary>
        /// Holds the clock offset and build type that cached status and activity reads use.
        /// </summary>
        DeviceStatusCommonStore CommonStore;

        /// <summary>
        /// Constructor to create new device status store in connection
        /// </summary>
        public DeviceStatusStore(ArchiveStoreSet aSet, TimeSpan aClockDiff) : base(aSet) 
        {
            // This reads the hardware config from the archive database at construction, so the
            // archive must already be readable when the store set is built.
            CommonStore = new DeviceStatusCommonStore(aClockDiff, GetHardwareConfig().BuildType);
        }


        /// <summary>
        /// Gets the device status update from sever.
        /// </summary>
        public async Task<DeviceStatusUpdateState> GetDeviceStatusUpdateState(StatusThumbprint thumbprint)
        {
            // The repository work runs on a pool thread, with its own repository set opened and
            // disposed inside it.
            return await Task.Run(() =>
            {
                using (var store = CreateRepoSet())
                {
                    return store.DeviceStatuses.DeviceStatusUpdate(thumbprint);
                }
            });
        }


        /// <summary>
        /// Gets the device status update from sever. 
        /// </summary>
        public async Task<DeviceStatusUpdatePair> GetDeviceStatusUpdatePair(StatusThumbprint thumbprint)
        {
            return await Task.Run(() =>
            {
                using (var store = CreateRepoSet())
                {
                    var state  = store.DeviceStatuses.DeviceStatusUpdate(thumbprint);
                    // The state is combined with the set's cache into an update and returned as a
                    // pair with the raw state.
                    var update = new DeviceStatusUpdate(state, StoreSet.Cache);

                    return new DeviceStatusUpdatePair(state, update);
                }
            });
        }



        /// <summary>
        /// Gets the device update. Exception could be thrown for network error. 
        /// </summary>
        public async Task<DeviceStatusUpdate> GetDeviceStatusUpdate()
        {
            // The common store fetches the pair, updates the cache and passes the next scan time
            // to the schedule store.
            return await CommonStore.GetDeviceStatusUpdate(this.GetDeviceStatusUpdatePair, this.StoreSet.Cache,
                this.StoreSet.SchedulesExt().SetNextScan);
        }




        /// <summary>
        /// Gets the most recent device activity, from the cache unless bypassed. 
        /// </summary>
        public DeviceActivity DeviceActivity(bool bypassChache)
        {
            // True reads the archive database directly; false returns the cached activity.
            if (bypassChache)
            {
                using (var store = CreateRepoSet())
                {
                    return store.DeviceStatuses.CurrentDeviceActivity.ToDeviceActivity();
                }
            }
            return CommonStore.GetDeviceActivity(StoreSet.Cache);
        }



        public Boolean GetIsAutomationMode()
        {
            return CommonStore.GetIsAutomationMode(StoreSet.Cache);
        }




        /// <summary>
        /// Gets the peripherals currently configured on the device instrument for the current user.
        /// </summary>
        public HardwareConfig GetHardwareConfig()
        {
            using (var store = CreateRepoSet())
            {
                return new HardwareConfig(store.DeviceStatuses.GetHardwareConfig());
            }
        }

        /// <summary>
        /// Retrieves the Ic model attached to the device. 
        /// </summary>
        public IcModel GetIcModel()
        {
            using (var store = CreateRepoSet())
            {
                return store.DeviceStatuses.GetIcModel().ToIcModel();
            }
        }




        /// <summary>
        /// Get the clock difference
        /// </summary>
        public TimeSpan ClockDiff()
        {
            return CommonStore.ClockDiff;
        }

        /// <summary>
        /// Clock Difference
        /// </summary>
        public TimeSpan RefreshClockDiff()
        {
            // Nothing is refetched here; it returns the offset fixed at construction.
            return ClockDiff();
        }

        public DateTimeSummary DateTimeSummary()
        {
            // This summary comes from the local machine, not from the archive.
            return new DateTimeManager().GetSummary();
        }

        


        /// <summary>
        /// Check for internet connection.
        /// </summary>
        public bool CanConnect()
        {
            // The try block only returns true, so this always reports a connection.
            try
            {
                return true;
            }
            catch (Exception except)
            {
                SnTrace.WriteLine(except);
                return false;
            }
        }


        /// <summary>
        /// Schedules are read as part of the status state for the given thumbprint.
        /// </summary>
        public async Task<DeviceStatusUpdateState> CheckForNewSchedules(StatusThumbprint thumbprint)
        {
            return await GetDeviceStatusUpdateState(thumbprint);
        }
    }
}
