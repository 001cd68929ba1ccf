/*
 * Supports device time control: reading or refreshing the clock difference, setting the time zone
 * and time, and reading device activity, session and user context.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Win32.DateTimeManagement;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface ISetDeviceTimeControlApi : ISessionIdentifierProvider
    {
        TimeSpan ClockDiff();
        /// <summary>
        /// Returns a TimeSpan like ClockDiff, so one call both refreshes the difference and yields
        /// it.
        /// </summary>
        TimeSpan RefreshClockDiff();
        DeviceActivity DeviceActivity(Boolean bypassCache);
        String SessionDescriptor();
        SessionType SessionType();
        User User();
        void SetDynamicTimeZone(DynamicTimeZoneInformation tzi);
        void SetTime(DateTime dt);
        String DeviceDescriptor();

    }
}
