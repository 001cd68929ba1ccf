/*
 * Number formatting helpers: ordinal suffixes, plural suffixes, fixed-place rounding, tolerant
 * float parsing and a choice between fixed and exponential text. RoundingNumberFormat plugs into
 * string.Format as a custom formatter that rounds floats to a multiple given in the format item.
 */
using System;
using System.Globalization;

namespace Solletra.SystemNamespaceExtensions
{
	public static class NumericExtensions
	{
		/// <summary>
		/// The numbers 11 to 19 of each hundred take "th", so 112 gives "th" and 121 gives "st";
		/// negative numbers always give "th" since their remainders are negative.
		/// </summary>
		public static string Suffix(this int i)
		{
			int lastTwoDigits = i % 100;
			if (lastTwoDigits < 20 && lastTwoDigits > 10) { return "th"; }

			switch (i % 10)
			{
				case 1: return "st";
				case 2: return "nd";
				case 3: return "rd";
				default: return "th";
			}
		}

		public static string PluralDescription(this int i)
		{
			return PluralDescription(i, "s");
		}

		public static string PluralDescription(this int i, string ifPlural)
		{
			// Only exactly 1 is singular; 0 and negatives get the suffix.
			if (i == 1)
			{ return ""; }

			return ifPlural;
		}

		public static float NearestTenth(this float f)
		{
			return f.Nearest(1);
		}

		public static float NearestHundredth(this float f)
		{
			return f.Nearest(2);
		}

		/// <summary>
		/// Rounds the fraction half-up: 1.234 with 2 places gives 1.23. Negative fractions round
		/// down after the 0.5 is added, so -1.26 gives -1.3.
		/// </summary>
		public static float Nearest(this float f, int placesAfterTheDecimal)
		{
			long wholeNumber = (long) f;
			float decimalNumber = f - wholeNumber;

			float multiplier = 1.0f;
			for (int i = 0; i < placesAfterTheDecimal; ++i)
			{
				multiplier = multiplier * 10.0f;
			}

			long decimalNumberNearest = (long)Math.Floor(((double)decimalNumber * multiplier) + 0.5);
			float numberNearest = wholeNumber + (decimalNumberNearest / multiplier);

			return numberNearest;
		}

		public static float FastFloatParse(this string val)
		{
			if (val == "NaN")
				return float.NaN;

			val = val.Replace(',', '.');
			return float.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// With 2 places, 0.001 formats as "0" in fixed form, so "1e-3" is returned; 123456789
		/// gives "1.23e8" because its fixed form is at least two characters longer.
		/// </summary>
		public static string ToReadableString(this double val, int placesAfterDecimalAllowed)
		{
			if (val == 0.0)
				return "0";

			string fillWith = new string('#', placesAfterDecimalAllowed);
			string normal = val.ToString(string.Format("0.{0}", fillWith), CultureInfo.InvariantCulture);
			string shortExponential = val.ToString(string.Format("0.{0}e-0", fillWith), CultureInfo.InvariantCulture);

			if (normal == "0")
				return shortExponential;

			if (normal.Length - 2 >= shortExponential.Length)
				return shortExponential;

			return normal;

		}
	} // End class.

	public class RoundingNumberFormat : IFormatProvider, ICustomFormatter
	{
		public object GetFormat(Type formatType)
		{
			if (formatType != typeof(ICustomFormatter))
				return null;

			return this;

		}

		public string Format(string format, object arg, IFormatProvider provider)
		{
			// Only boxed float arguments are rounded; with format "5", 47f gives "45". A missing,
			// non-numeric or zero format means a step of 1, and Math.Round sends halves to even,
			// so 62.5 with "5" gives "60".
			float? roundToNearest = arg as float?;
			if (!roundToNearest.HasValue)
				return arg.ToString();

			if (format == null)
				return arg.ToString();

			int rounder = 1;
			if (!int.TryParse(format, out rounder) || rounder == 0)
				rounder = 1;

			return ((int)(Math.Round(roundToNearest.Value / rounder) * rounder)).ToString();
		}
	}
} // End namespace.
