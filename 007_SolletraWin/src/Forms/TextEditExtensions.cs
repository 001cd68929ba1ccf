/*
 * Parses TextEdit text into numbers, dates, enums and lists, and writes those values back as text.
 * Parsing uses the current culture and throws on malformed or out-of-range text. Empty text is
 * handled per method: some return null, some return 0, and the rest throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;

namespace Solletra.Win.Forms
{
	public static class TextEditExtensions
	{
		/// <summary>
		/// Throws on empty text, non-numeric text or values outside 0–255.
		/// </summary>
		public static byte GetByte(this TextEdit tb)
		{
			return Byte.Parse(tb.Text);
		}

		public static void Set(this TextEdit tb, byte value)
		{
			tb.Text = value.ToString();
		}

		public static short GetInt16(this TextEdit tb)
		{
			return Int16.Parse(tb.Text);
		}

		public static void Set(this TextEdit tb, short value)
		{
			tb.Text = value.ToString();
		}

		public static short? GetNullableInt16(this TextEdit tb)
		{
			// Whitespace-only text gives null. Other text is parsed untrimmed, which Int16.Parse
			// accepts because its default style allows leading and trailing white space.
			if (tb.Text.Trim().Length <= 0)
				return null;

			return Int16.Parse(tb.Text);
		}

		public static void Set(this TextEdit tb, short? value)
		{
			// Interpolating a null value gives empty text.
			tb.Text = $"{value}";
		}

		public static ushort GetUInt16(this TextEdit tb)
		{
			// Blank text reads as 0, not null; negative text or text above 65535 throws.
			if (String.IsNullOrWhiteSpace(tb.Text))
				return 0;

			return UInt16.Parse(tb.Text);
		}

		public static int GetInt32(this TextEdit tb)
		{
			if (String.IsNullOrWhiteSpace(tb.Text))
				return 0;

			return Int32.Parse(tb.Text);
		}

		/// <summary>
		/// Unlike GetInt32, blank text here gives null rather than 0.
		/// </summary>
		public static int? GetNullableInt32(this TextEdit tb)
		{
			if (tb.Text.Trim().Length <= 0)
				return null;

			return Int32.Parse(tb.Text);
		}

		public static IEnumerable<int> GetInt32Enumerable(this TextEdit tb, string separator)
		{
			// A null or empty separator passes an empty array, which makes Split break on white
			// space. Empty pieces are dropped, so "1, 2,,3" with "," yields 1, 2, 3. Parsing is
			// deferred until enumeration, so a bad entry throws only at that point.
			return tb.Text.Split(null != separator && 0 < separator.Length ? new string[] { separator } : new string[0], StringSplitOptions.RemoveEmptyEntries).Select(s => Int32.Parse(s.Trim()));
		}

		public static void SetText(this TextEdit tb, int value)
		{
			tb.Text = value.ToString();
		}

		public static void SetText(this TextEdit tb, int? value)
		{
			// A null value clears the text.
			if (value != null)
				tb.Text = value.Value.ToString();
			else
				tb.Text = null;
		}

		public static Int64 GetInt64(this TextEdit tb)
		{
			return Int64.Parse(tb.Text);
		}

		public static void Set(this TextEdit tb, Int64 value)
		{
			tb.Text = value.ToString();
		}

		/// <summary>
		/// Writes the enum's numeric value rather than its name; a member whose value is 2 gives
		/// "2".
		/// </summary>
		public static void SetTextUnderlyingType(this TextEdit tb, Enum e)
		{
			tb.Text = Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType())).ToString();
		}

		public static void Set(this TextEdit tb, Enum e)
		{
			tb.Text = e.ToString();
		}

		public static float GetSingle(this TextEdit tb)
		{
			return Single.Parse(tb.Text);
		}
		public static float GetFloat(this TextEdit tb)
		{
			return GetSingle(tb);
		}

		public static void SetText(this TextEdit tb, float value)
		{
			tb.Text = value.ToString();
		}

		public static float? GetNullableSingle(this TextEdit tb)
		{
			if (tb.Text.Trim().Length <= 0)
				return null;

			// Unlike GetSingle, this trims before parsing.
			return Single.Parse(tb.Text.Trim());
		}
		public static float? GetNullableFloat(this TextEdit tb)
		{
			return GetNullableSingle(tb);
		}

		public static void Set(this TextEdit tb, float? value)
		{
			tb.Text = $"{value}";
		}

		public static double GetDouble(this TextEdit tb)
		{
			return double.Parse(tb.Text);
		}

		public static void SetText(this TextEdit tb, double value)
		{
			tb.Text = value.ToString();
		}

		public static DateTime? GetNullableDateTime(this TextEdit tb)
		{
			// Only text that is truly empty gives null; whitespace-only text is passed to
			// DateTime.Parse.
			if (tb.Text.Length == 0)
				return null;
			return GetDateTime(tb);
		}

		public static DateTime GetDateTime(this TextEdit tb)
		{
			return DateTime.Parse(tb.Text);
		}

		public static void Set(this TextEdit tb, DateTime value)
		{
			// Writes in the current culture's default format, which GetDateTime reads back under
			// the same culture.
			tb.Text = $"{value}";
		}

		public static IEnumerable<DateTime> GetDateTimeEnumerable(this TextEdit tb, string separator)
		{
			return tb.Text.Split(null != separator && 0 < separator.Length ? new string[] { separator } : new string[0], StringSplitOptions.RemoveEmptyEntries).Select(s => DateTime.Parse(s.Trim()));
		}

		public static IEnumerable<string> GetStringEnumerable(this TextEdit tb, string separator)
		{
			// Empty pieces are kept, so "a,,b" yields "a", "", "b", each trimmed.
			return tb.Text.Split(null != separator && 0 < separator.Length ? new string[] { separator } : new string[0], StringSplitOptions.None).Select(s => s.Trim());
		}

		public static void ScrollToRight(this TextEdit tb)
		{
			// A null, disposed or empty editor is left alone. Otherwise the caret goes just before
			// the last character.
			if (tb != null && !tb.IsDisposed && tb.Text.Length > 0)
				tb.SelectionStart = tb.Text.Length - 1;
		}

		public static void SetFolderOrFileName(this TextEdit tb, string folderOrFileName)
		{
			if (tb != null && !tb.IsDisposed)
			{
				tb.Text = folderOrFileName;
				// Runs after the text is set, so the caret position is based on the new length.
				ScrollToRight(tb);
			}

		}
	}
}
