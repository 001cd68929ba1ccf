using System;
using Solletra.IncuCyte.Client.Stores.RemoteDeviceClients;
using Solletra.IncuCyte.DomainModel;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// Whether the device's clock and time zone agree with this computer's, as read at one moment.
    /// </summary>
    public class TimeSyncReport
    {
        public TimeSyncReport(DeviceLocalDateTimeSummaryPair pair)
        {
            SnAssert.NotNull(pair);
            ClockDiff = pair.ClockDiff;
            TimeZoneOK = pair.LocalSummary.IsCoreTimeZoneEqualTo(pair.DeviceSummary);
            TimeOK = ClockDiff.Duration() <= IncuCyteConstants.AllowableLocalTimeServerTimeDifference;
        }

        public TimeSpan ClockDiff { get; private set; }

        public bool TimeZoneOK { get; private set; }

        public bool TimeOK { get; private set; }
    }

    public static class IncuCyteDeviceClientTimeSync
    {
        /// <summary>
        /// Reads the device's date-time summary and compares it with this computer's.
        /// </summary>
        public static TimeSyncReport TimeSyncReport(this IncuCyteDeviceClient device)
        {
            var store = new GeneralStore(new RemoteDeviceClientStoreSet(device.DeviceDescriptor, device.AuthInfo,
                () => device.AuthInfo));
            return new TimeSyncReport(store.GetDeviceLocalDateTimeSummaryPair());
        }
    }
}
