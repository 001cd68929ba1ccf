/*
 * Date and time helpers: fixed-pattern formatting, a range test and stripping a trailing time zone
 * from text. The formatter classes adapt these to IStringHelperFormatter:
 * DateTimeStringFormatHelper formats DateTime values and yields null for anything else, and
 * SingleQuoteEncapsulatingStringFormatHelper wraps another formatter's output in single quotes.
 */
using System;

namespace Solletra.SystemNamespaceExtensions
{
	public class DateTimeHelper
	{
		private static DateTimeHelper _one;

		public static DateTimeHelper One
		{
			get
			{
				if (_one == null)
				{
					_one = new DateTimeHelper();
				}

				return _one;
			}
		}

		/// <summary>
		/// In .NET custom formats '/' is the current culture's date separator and ':' its time
		/// separator, so the output varies with culture.
		/// </summary>
		public const string YearMonthDay_24HourMinuteSecond_FormatString = "yyyy/MM/dd HH:mm:ss";

		public string ToYearMonthDay24HourMinuteSecondString(DateTime dt)
		{
			return dt.ToString(YearMonthDay_24HourMinuteSecond_FormatString);
		}

		public const string YearMonthDay_24HourMinute_FormatString = "yyyy/MM/dd HH:mm";

		public string ToYearMonthDay24HourMinuteString(DateTime dt)
		{
			return dt.ToString(YearMonthDay_24HourMinute_FormatString);
		}

		// Included endpoints and end before start returns false.
		public bool IsBetween(DateTime start, DateTime end, DateTime dateTime, bool isEndpointInclusive)
		{
			if (isEndpointInclusive)
			{
				return dateTime >= start && dateTime <= end;
			}
			else
			{
				return dateTime > start && dateTime < end;
			}
		}

		public string ToYearMonthDayHour24MinuteUnambiguouslyDelimited(DateTime dt)
		{
			// Only the hour is zero-padded: hour 9 with minute 5 ends in "d09h5".
			return string.Format("{0}y{1}m{2}d{3}h{4}", dt.Year, dt.Month, dt.Day, dt.ToString("HH"), dt.Minute);
		}

		/// <summary>
		/// Removes a trailing Z or z, or a trailing -hh:mm offset; a +hh:mm suffix does not match
		/// and is returned unchanged, as is null or empty input.
		/// </summary>
		public string TrimTimeZone(string s)
		{
			if (String.IsNullOrEmpty(s))
			{ return s; }

			// Z = time zone indicator that represents UTC.
			if (s.EndsWith("Z", System.StringComparison.OrdinalIgnoreCase))
			{ return s.Substring(0, s.Length - 1); }

			if (s.Length >= 6 &&
				s[s.Length - 6] == '-' &&
				Char.IsDigit(s[s.Length - 5]) &&
				Char.IsDigit(s[s.Length - 4]) &&
				s[s.Length - 3] == ':' &&
				Char.IsDigit(s[s.Length - 2]) &&
				Char.IsDigit(s[s.Length - 1])
				)
			{ return s.Substring(0, s.Length - 6); }

			return s;
		}

	} // End class.

	public class DateTimeStringFormatHelper : IStringHelperFormatter
	{
		DateTimeHelper _helper;

		public DateTimeStringFormatHelper()
		{
			_helper = new DateTimeHelper();
		}

		public string Format(object o)
		{
			if (o is DateTime)
			{
				DateTime dt = (DateTime)o;
				return _helper.ToYearMonthDay24HourMinuteSecondString(dt);
			}
			else
			{ return null; }
		}
	} // End class.

	public class SingleQuoteEncapsulatingStringFormatHelper : IStringHelperFormatter
	{
		public SingleQuoteEncapsulatingStringFormatHelper(IStringHelperFormatter anUnderlyingFormatter)
		{
			UnderlyingFormatter = anUnderlyingFormatter;
		}

		public IStringHelperFormatter UnderlyingFormatter { get; private set; }

		public string Format(object o)
		{
			// A null result from the underlying formatter becomes ''.
			return string.Format("'{0}'", UnderlyingFormatter.Format(o));
		}
	} // End class.
} // End namespace.
