using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Solletra.Win32.DateTimeManagement
{
    /// <summary>
    /// Reads this machine's time zone, and sets the clock and time zone of the Windows host.
    /// </summary>
    public class Win32DateTimeManager
    {
        private const string TimeZonesKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones\";

        /// <summary>
        /// This machine's time zone, built from TimeZoneInfo.Local and its daylight rule for this
        /// year.
        /// </summary>
        public static DynamicTimeZoneInformation GetDynamicTimeZone()
        {
            TimeZoneInfo local = TimeZoneInfo.Local;
            var tzi = new DynamicTimeZoneInformation
            {
                bias = -(int)local.BaseUtcOffset.TotalMinutes,
                standardName = local.StandardName,
                daylightName = local.DaylightName,
                timeZoneKeyName = local.Id
            };
            TimeZoneInfo.AdjustmentRule rule = local.GetAdjustmentRules()
                .FirstOrDefault(r => r.DateStart <= DateTime.Today && DateTime.Today <= r.DateEnd);
            if (local.SupportsDaylightSavingTime && rule != null)
            {
                tzi.daylightBias = -(int)rule.DaylightDelta.TotalMinutes;
                tzi.daylightDate = ToSystemTime(rule.DaylightTransitionStart);
                tzi.standardDate = ToSystemTime(rule.DaylightTransitionEnd);
            }
            else
            {
                tzi.dynamicDaylightTimeDisabled = true;
            }
            return tzi;
        }

        /// <summary>
        /// Gives the zone the English names its Windows registry key holds, so that the device
        /// gets the same names whatever language the desktop uses; names stay as they are where
        /// the key cannot be read.
        /// </summary>
        public static DynamicTimeZoneInformation SetSolletraTimeZoneNames(DynamicTimeZoneInformation tzi)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TimeZonesKey + tzi.timeZoneKeyName))
                {
                    tzi.standardName = key?.GetValue("Std") as string ?? tzi.standardName;
                    tzi.daylightName = key?.GetValue("Dlt") as string ?? tzi.daylightName;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
            return tzi;
        }

        /// <summary>
        /// False when Windows refuses (Marshal.GetLastWin32Error tells why) or on another system.
        /// </summary>
        public bool SetDynamicTimeZone(DynamicTimeZoneInformation tzi)
        {
            return IsWindows && SetDynamicTimeZoneInformation(ref tzi);
        }

        /// <summary>
        /// Sets the local clock; false when Windows refuses or on another system.
        /// </summary>
        public bool SetTime(DateTime localTime)
        {
            var st = new SystemTime
            {
                Year = (ushort)localTime.Year,
                Month = (ushort)localTime.Month,
                DayOfWeek = (ushort)localTime.DayOfWeek,
                Day = (ushort)localTime.Day,
                Hour = (ushort)localTime.Hour,
                Minute = (ushort)localTime.Minute,
                Second = (ushort)localTime.Second,
                Millisecond = (ushort)localTime.Millisecond
            };
            return IsWindows && SetLocalTime(ref st);
        }

        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        private static SystemTime ToSystemTime(TimeZoneInfo.TransitionTime t)
        {
            return new SystemTime
            {
                Month = (ushort)t.Month,
                DayOfWeek = (ushort)t.DayOfWeek,
                Day = (ushort)(t.IsFixedDateRule ? t.Day : t.Week),
                Hour = (ushort)t.TimeOfDay.Hour,
                Minute = (ushort)t.TimeOfDay.Minute,
                Second = (ushort)t.TimeOfDay.Second
            };
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetDynamicTimeZoneInformation(ref DynamicTimeZoneInformation tzi);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SystemTime time);
    }
}
