/*
 * Holds the same five date-time fields as ScanDateTime, but as a mutable object with public
 * setters. Static Create overloads return null for null input. ToDateTime builds a new local
 * DateTime on every call, with no caching.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	public class ScanDateTimeState : IScanDateTimeState
	{
		/// <summary>
		/// Leaves all fields at 0. Calling ToDateTime on such an instance throws, because year 0 is
		/// not a valid DateTime year.
		/// </summary>
		public ScanDateTimeState()
		{
		}

        public static ScanDateTimeState Create(IScanDateTimeState aState)
        {
            if (aState == null)
            {
                return null;
            }
            return new ScanDateTimeState(aState);
        }

        public ScanDateTimeState(IScanDateTimeState aState):this(aState.Year, aState.Month, aState.Day, aState.Hour24, aState.Minute)
        {
        }

        /// <summary>
        /// Copies only up to the minute, so seconds are lost.
        /// </summary>
        public ScanDateTimeState(DateTime sdt):this(sdt.Year, sdt.Month, sdt.Day, sdt.Hour, sdt.Minute)
        {
        }

        public static ScanDateTimeState Create(ScanDateTime aState)
        {
            if (aState == null)
            {
                return null;
            }
            return new ScanDateTimeState(aState);
        }

        public static ScanDateTimeState Create(DateTime? val)
        {
            if (val==null)
            {
                return null;
            }
            return new ScanDateTimeState(val.Value);
        }

        public static DateTime? ToNullableDateTime(ScanDateTimeState val) 
        {
            if (val == null)
            {
                return null;
            }
            return val.ToDateTime();
        }

        public ScanDateTimeState(ScanDateTime sdt)
            : this(sdt.Year, sdt.Month, sdt.Day, sdt.Hour24, sdt.Minute)
        {
        }

        public ScanDateTimeState(int year, int month, int day, int hour24, int minute)
        {
            Year = year;
            Month = month;
            Day = day;
            Hour24 = hour24;
            Minute = minute;
        }

        /// <summary>
        /// A new DateTime each call, with zero seconds and Local kind. Throws
        /// ArgumentOutOfRangeException when the fields do not form a real date.
        /// </summary>
        public DateTime ToDateTime()
        {
            return new DateTime(Year, Month, Day, Hour24, Minute, 0, DateTimeKind.Local);
        }

        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        public int Hour24 { get; set; }
        public int Minute { get; set; }

        /// <summary>
        /// Same layout as ScanDateTime.ToUnambiguouslyDelimitedString, built through FormatSafe.
        /// </summary>
        public override string ToString()
        {
            return StringExtensions.FormatSafe("{0}y{1}m{2}d{3}h{4}", Year, Month, Day, Hour24, Minute);
        }
    }
}
