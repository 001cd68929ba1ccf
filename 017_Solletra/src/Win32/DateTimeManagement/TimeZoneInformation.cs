using System;
using System.Runtime.InteropServices;

namespace Solletra.Win32.DateTimeManagement
{
    /// <summary>
    /// Win32 SYSTEMTIME. In a time zone's StandardDate/DaylightDate, Year 0 means "every year":
    /// Day is then the week of the month (1-5, 5 the last) and DayOfWeek the weekday.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemTime
    {
        public UInt16 Year;
        public UInt16 Month;
        public UInt16 DayOfWeek;
        public UInt16 Day;
        public UInt16 Hour;
        public UInt16 Minute;
        public UInt16 Second;
        public UInt16 Millisecond;

        public override string ToString()
        {
            return string.Format("{0}-{1}-{2} (dow {3}) {4}:{5:00}:{6:00}.{7:000}", Year, Month, Day, DayOfWeek, Hour, Minute, Second, Millisecond);
        }
    }

    /// <summary>
    /// Win32 TIME_ZONE_INFORMATION: biases in minutes, UTC = local time + bias.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TimeZoneInformation
    {
        public int bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string standardName;
        public SystemTime standardDate;
        public int standardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string daylightName;
        public SystemTime daylightDate;
        public int daylightBias;
    }

    /// <summary>
    /// Win32 DYNAMIC_TIME_ZONE_INFORMATION: a time zone with its registry key name, as sent from
    /// the desktop to the device to give it the same time zone.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DynamicTimeZoneInformation
    {
        public int bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string standardName;
        public SystemTime standardDate;
        public int standardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string daylightName;
        public SystemTime daylightDate;
        public int daylightBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string timeZoneKeyName;
        [MarshalAs(UnmanagedType.U1)]
        public bool dynamicDaylightTimeDisabled;

        public string DebugDescription
        {
            get
            {
                return "Key='{0}' Bias={1} Std [bias={2} date='{3}' name='{4}'] DayL [bias={5} date='{6}' name='{7}'] DynDayLDisabled={8}".FormatSafe(
                    timeZoneKeyName, bias, standardBias, standardDate, standardName, daylightBias, daylightDate, daylightName, dynamicDaylightTimeDisabled);
            }
        }
    }
}
