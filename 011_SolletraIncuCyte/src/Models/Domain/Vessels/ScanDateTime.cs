/*
 * Represents a scan time at minute precision as five integer fields: year, month, day, 24-hour
 * hour and minute. A local DateTime is built lazily from those fields and cached; all formatting,
 * hashing and comparison go through it. The fields are assigned only in constructors, which keeps
 * that cache valid. Because constructors do not validate, bad parts such as year 0 only throw when
 * the DateTime is first needed, and IsValid detects this. Static factories map null input to null,
 * and equality compares the five fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	/// <summary>
	/// A date and time for a scan. 
	/// <para/>
	/// NOT generally suitable as a base class. Apply the Liskov test.
	/// </summary>
    public class ScanDateTime : IComparable<ScanDateTime>
    {
        /// <summary>
        /// No seconds, 24-hour, always valid--will throw if year is 0 because that means an empty scan set.
        /// yyyy-MM-ddTHH:mm
        /// </summary>
        public const string FormatIso8601Secondless = @"yyyy-MM-ddTHH:mm";

        /// <summary>
        /// No seconds, 24-hour, always valid--will throw if year is 0 because that means an empty scan set.
        /// yyyy-MM-dd HH:mm
        /// </summary>
        public const string FormatIso9601SecondlessReadable = @"yyyy-MM-dd HH:mm";

        // Lazily create.
        private DateTime? _DateTime;
        
		/// <summary>
		/// Create or return null.
		/// </summary>
		public static ScanDateTime Create(DateTime? dt)
		{
			if (dt == null)
			{
				return null;
			}
			return new ScanDateTime(dt.Value);
		}
       
		/// <summary>
		/// Same behaviour as CreateScanDateTime below: null state gives null, otherwise a copy of
		/// its five fields.
		/// </summary>
		public static ScanDateTime Create(ScanDateTimeState val) 
		{
			if (val != null)
				return new ScanDateTime(val);
			return null;
		}

        public static ScanDateTime CreateScanDateTime(ScanDateTimeState st)
        {
            if (st == null)
            {
                return null;
            }
            return new ScanDateTime(st);
        }

        /// <summary>
        /// If sdt == null we return DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTime(ScanDateTime sdt) 
		{
			if (sdt == null)
			{
				return DateTime.MinValue;
			}
			return sdt.ToDateTime();
		}

		public static DateTime? ToNullableDateTime(ScanDateTime sdt) 
		{
			if (sdt == null)
			{
				return null;
			}
			return sdt.ToDateTime();
		}

        /// <summary>
        /// Returns null, rather than a ScanDateTime, for any value the IsMinOrMaxValue check flags.
        /// </summary>
        public static ScanDateTime CreateRejectingMinOrMaxValue(DateTime dt) 
		{
			if (dt.IsMinOrMaxValue())
			{
				return null;
			}
			return new ScanDateTime(dt);
		}

		/// <summary>
		/// Seconds and smaller parts are dropped, so two DateTimes differing only in seconds
		/// produce equal ScanDateTimes.
		/// </summary>
		public ScanDateTime(DateTime aDateTime) : this(aDateTime.Year, aDateTime.Month, aDateTime.Day, aDateTime.Hour, aDateTime.Minute)
		{
		}

        public ScanDateTime(ScanDateTimeState aState) : this(aState.Year, aState.Month, aState.Day, aState.Hour24, aState.Minute)
        {
        }

        /// <summary>
        /// Accepts any integers without range checks. A month of 13 is stored as given and fails
        /// only when MyDateTime is built.
        /// </summary>
        [JsonConstructor]
        public ScanDateTime(int year, int month, int day, int hour24, int minute)
        {
            this.Year = year;
            this.Month = month;
            this.Day = day;
            this.Hour24 = hour24;
            this.Minute = minute;
        }

		public ScanDateTime(ScanDateTime aScanDateTime) : this(aScanDateTime.Year, aScanDateTime.Month, aScanDateTime.Day, aScanDateTime.Hour24, aScanDateTime.Minute)
		{
		}

        /// <summary>
        /// January 1, 0:00 midnight.
        /// </summary>
        public ScanDateTime() : this(1,1,1,0,0)
        {
        }

        /// <summary>
        /// Parses with DateTime.Parse and the given provider, then truncates the result to the
        /// minute through the DateTime constructor.
        /// </summary>
        public static ScanDateTime Parse(string s, IFormatProvider formatProvider)
        {
            SnAssert.NotNull(s);
            return new ScanDateTime(DateTime.Parse(s, formatProvider));
        }

        /// <summary>
        /// Built on first access with zero seconds and DateTimeKind.Local, then reused. Throws
        /// ArgumentOutOfRangeException when the fields do not form a real date, and in that case
        /// nothing is cached.
        /// </summary>
        private DateTime MyDateTime 
		{
            get
            {
                if (!_DateTime.HasValue)
                {
					_DateTime = new DateTime(Year, Month, Day, Hour24, Minute, 0, DateTimeKind.Local);
				}
				return _DateTime.Value;
            }
        }

        /// <summary>
        /// Requires exactly the yyyy-MM-ddTHH:mm layout with en-US culture. Any other shape,
        /// including trailing seconds, throws FormatException.
        /// </summary>
        public static ScanDateTime ParseExact8601(string iso8601DateTime)
        {
            return new ScanDateTime(DateTime.ParseExact(iso8601DateTime, FormatIso8601Secondless, new CultureInfo("en-US", true)));
        }

        public int Year { get; private set; }
        
		public int Month { get; private set; }
        
		public int Day { get; private set; }
        
		public int Hour24 { get; private set; }
        
		public int Minute { get; private set; }

        public string ToSecondlessIso8601String()
        {
            return this.MyDateTime.ToString(FormatIso8601Secondless);
        }

        public string ToSecondlessIso8601ReadableString()
        {
            return this.MyDateTime.ToString(FormatIso9601SecondlessReadable);
        }

        /// <summary>
        /// Forces the lazy DateTime to build and treats any exception from that as invalid.
        /// </summary>
        [JsonIgnore]
        public bool IsValid
        {
            get
            {
                try
                {
                    this.ToDateTime();
                    return true;
                }
                catch
                {
                    // out of range' typically,
                    // which can happen when deserializing
                    return false;
                }
            }
        }

        public DateTime ToDateTime()
        {
            return this.MyDateTime;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ScanDateTime);
        }

        /// <summary>
        /// Compares the five fields directly, so it works even when the fields do not form a valid
        /// date.
        /// </summary>
        public bool Equals(ScanDateTime sdt)
        {
            return sdt != null && this.Year == sdt.Year && this.Month == sdt.Month && this.Day == sdt.Day && this.Hour24 == sdt.Hour24 && this.Minute == sdt.Minute;
        }

        /// <summary>
        /// Two nulls, or the same instance, count as equal. A single null counts as unequal.
        /// </summary>
        public static bool Equals(ScanDateTime lhs, ScanDateTime rhs)
        {
            if (object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (lhs == null || rhs == null)
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        public static ScanDateTime Now 
		{
			get { return new ScanDateTime(DateTime.Now); }
		}

        /// <summary>
        /// Equal when both are null, or when the counts match and every distinct left value appears
        /// on the right. Except compares distinct values, so {a,a,b} and {a,b,b} count as equal.
        /// </summary>
        public static bool EqualScanDateTimes(IEnumerable<ScanDateTime> lhs, IEnumerable<ScanDateTime> rhs)
        {
            var lhsIsNull = (lhs == null);
            var rhsIsNull = (rhs == null);
            if (lhsIsNull != rhsIsNull)
            {
                return false;
            }
            if (lhsIsNull)
            {
                return true;
            }
            if (lhs.Count() != rhs.Count())
            {
                return false;
            }
            var difference = lhs.Except(rhs);
            return !(difference.Any());
        }

        /// <summary>
        /// Hashes the built DateTime, which agrees with field equality but throws for invalid field
        /// values.
        /// </summary>
        public override int GetHashCode()
        {
            return this.MyDateTime.GetHashCode();
        }

        [JsonIgnore]
        public string DebugDescription 
        { 
            get { return this.ToString(); } 
        }
        
        /// <summary>
        /// "g" is the current culture's short date and time pattern, so this text varies by machine
        /// culture.
        /// </summary>
        public override string ToString()
        {
            return this.MyDateTime.ToString("g");
        }

        /// <summary>
        /// Include an unambiguous time constraint. Include all parts of the scan time, within reason (no seconds).
        /// Also include a non-whitespace delimiter or terminator for time section.
        /// </summary>
        public string ToStringDebug()
        {
            return this.ToSecondlessIso8601ReadableString();
        }

        /// <summary>
        /// Culture-independent and unpadded: minute 5 prints as "h5", not "h05".
        /// </summary>
        public string ToUnambiguouslyDelimitedString()
        {
            return string.Format("{0}y{1}m{2}d{3}h{4}", Year, Month, Day, Hour24, Minute);
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to ImmutableAssumption are removed from
        /// builds without DEBUG. The method body is empty.
        /// </summary>
        public static class Track
        {
            [Conditional("DEBUG")]
            public static void ImmutableAssumption(params string[] s)
            {
            }
        }

        [JsonIgnore]
        public string ToImageExportFileNameString
        {
            get
            {
                return MyDateTime.ToFilenamePart(false);
            }
        }

        public string ToString(string format)
        {
            return this.MyDateTime.ToString(format);
        }

        /// <summary>
        /// A null other returns 1, so null sorts before any value. Invalid fields on either side
        /// throw.
        /// </summary>
        public int CompareTo(ScanDateTime other)
        {
            if (other==null)
            {
                return 1;
            }
            return ToDateTime().CompareTo(other.ToDateTime());
        }
    }

    public static class IncuCyteDateTimeExtensions
    {
        /// <summary>
        /// Formats a plain DateTime with the readable secondless pattern, so any seconds are
        /// hidden.
        /// </summary>
        public static string ToScanDateTimeIso9601SecondlessReadableString(this DateTime dt)
        {
            return dt.ToString(ScanDateTime.FormatIso9601SecondlessReadable);
        }
    }
}
