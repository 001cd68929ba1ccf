namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// DeviceActivity that occurs when software detect RAID in wrong state.
    /// </summary>
    public class RaidOfflineDeviceActivity : ErrorDeviceActivityBase
    {
        #region properties

        /// <inheritdoc />
        public override DeviceActivityTypeCode TypeCode
        {
            // Fixed code raised whenever the storage array is found in a wrong state.
            get { return DeviceActivityTypeCode.RaidOffline; }
        }
        #endregion
    }
}
