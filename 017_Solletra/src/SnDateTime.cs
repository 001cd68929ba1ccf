/*
 * Wraps a DateTime kept in local time. UTC input is converted on construction and Unspecified
 * input is rejected. Json.NET serializes only the private DT property. The static helpers build
 * DateTime values from an IDateTimeState's parts with the given kind, and they parse text using
 * the invariant culture.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Solletra
{
	public class SnDateTime
	{
		public static DateTime ToDateTime(IDateTimeState value, DateTimeKind kind)
		{
			// The given kind is applied to the parts as they are, with no conversion. value must
			// not be null; ToNullableDateTime is the variant that handles null.
			return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, value.Millisecond, kind);
		} // endof ToDateTime

		public static DateTime? ToNullableDateTime(IDateTimeState value, DateTimeKind kind)
		{
			if (value == null)
			{
				return null;
			}
			return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, value.Millisecond, kind);
		}

		public static DateTime ParseDateTimeInvariant(string s)
		{
			// Parsing uses the invariant culture, so the result does not depend on the current
			// thread's culture.
			return DateTime.Parse(s, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Used only by Json.NET, which fills DT afterwards from the serialized property.
		/// </summary>
		[JsonConstructor]
		private SnDateTime() {}
		public SnDateTime(DateTime aDateTime)
		{
			switch (aDateTime.Kind)
			{
				case DateTimeKind.Utc:
					DT = aDateTime.ToLocalTime();
					break;
				case DateTimeKind.Local:
					DT = aDateTime;
					break;
				// Unspecified is rejected because it cannot be converted to local time with
				// certainty.
				default: // DateTimeKind.Unspecified:
					throw new System.ArgumentException(@"The DateTime provided is not in local or UTC time.");
			}
		} // endof ctor

		[JsonProperty]
		private DateTime DT { get; set; }

		// ReSharper disable once UnusedMember.Global
		[JsonIgnore]
		public long Ticks { get { return DT.Ticks; } }

		[JsonIgnore]
		public int Hour { get { return DT.Hour; } }

		[JsonIgnore]
		public int Minute { get { return DT.Minute; } }

		[JsonIgnore]
		public int Second { get { return DT.Second; } }

		[JsonIgnore]
		public int Millisecond { get { return DT.Millisecond; } }

		/// <summary>
		/// The formatting follows the current culture.
		/// </summary>
		public override string ToString()
		{
			return DT.ToString();
		}
		public string ToString(string format)
		{
			return DT.ToString(format);
		}
		public string ToShortDateString()
		{
			return DT.ToShortDateString();
		}
		public string ToShortTimeString()
		{
			return DT.ToShortTimeString();
		}
		public DateTime ToDateTime()
		{
			return DT;

		}
		public static SnDateTime Now
		{
			// A new instance is created on every read.
			get { return new SnDateTime(DateTime.Now); }
		}
	} // endof class SnDateTime
}
