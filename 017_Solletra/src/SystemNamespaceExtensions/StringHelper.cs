using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace Solletra.SystemNamespaceExtensions
{
	/// <summary>
	///  A helper for string-related tasks.
	/// </summary>
	public class StringHelper : IStringHelper
	{
		/// <summary>
		/// Shared instance built on first use with the default delimiter and threshold, so its
		/// lists never get an ellipsis.
		/// </summary>
		private static StringHelper _one;

		public static IStringHelper One
		{
			get
			{
				if (_one == null)
				{
					_one = new StringHelper();
				}
				return _one;
			}
		}

		public const string DelimeterDefault = ", ";
		/// <summary>
		/// Zero disables the ellipsis, since IsEllipseExpected requires a threshold above 3.
		/// </summary>
		public const int DelimitedListUseEllipseLengthThresholdDefault = 0;

		private string _delimiter;
		private int _delimitedListUseEllipseLengthThreshold;
		private CharHelper _charHelper;


		/// <summary>
		/// Constructs a new <see cref="StringHelper"/> instance.
		/// </summary>
		/// <param name="aDelimiter">A character or string will be inserted between delimted items
		/// (for example ", " can be used to produce a comma-separated list), and must not be null.</param>
		/// <param name="aDelimitedListUseEllipseLengthThresholdDefault">A lenght that used to trigger
		/// the use of an ellipsis when produceing a delimited list, and must be zero or more.</param>
		public StringHelper(string aDelimiter, int aDelimitedListUseEllipseLengthThresholdDefault)
		{
			_delimiter = aDelimiter;
			_delimitedListUseEllipseLengthThreshold = aDelimitedListUseEllipseLengthThresholdDefault;
			// Created on first use by the CharHelper property.
			_charHelper = null;
		}

		/// <summary>
		/// Constructs a new <see cref="StringHelper"/> instance.
		/// </summary>
		/// <param name="aDelimiter">A character or string will be inserted between delimted items
		/// (for example ", " can be used to produce a comma-separated list), and must not be null.</param>
		public StringHelper(string aDelimiter)
			: this(aDelimiter, DelimitedListUseEllipseLengthThresholdDefault)
		{
		}

		/// <summary>
		/// Constructs a new <see cref="StringHelper"/> instance.
		/// Uses <see cref="DelimeterDefault"/> as the delimeter when producing a delimted list, and uses
		/// <see cref="DelimitedListUseEllipseLengthThresholdDefault"/> as the default for ellipsis when
		/// producing a delimited list.
		/// </summary>
		public StringHelper()
			: this(DelimeterDefault, DelimitedListUseEllipseLengthThresholdDefault)
		{
		}

		/// <summary>
		/// Returns a new <see cref="StringHelper"/> instance whose <see cref="Delimiter"/> is set to
		/// exactly <c>", "</c> (which is <see cref="DelimeterDefault"/>).
		/// </summary>
		/// <returns>
		/// A new <see cref="StringHelper"/> instance whose <see cref="Delimiter"/> is set to
		/// exactly <c>", "</c> (which is <see cref="DelimeterDefault"/>).
		/// </returns>
		public static StringHelper MakeCommaSpaceListHelper()
		{
			// Gives the same settings as the parameterless constructor.
			return new StringHelper(StringHelper.DelimeterDefault, DelimitedListUseEllipseLengthThresholdDefault);
		}

		/// <summary>
		/// Gets or sets the delimiter used for producing delimited strings.
		/// </summary>
		/// <value>The value must not be null.</value>
		public string Delimiter
		{
			get
			{
				return _delimiter;
			}
			set
			{
				_delimiter = value;
			}
		}

		/// <summary>
		/// A helper for when dealing with char data.
		/// </summary>
		private CharHelper CharHelper
		{
			get
			{
				if (_charHelper == null)
				{
					// Only GetNonSerializableChars reaches this property, so instances that never
					// check XML never create a helper.
					_charHelper = new CharHelper();
				}
				return _charHelper;
			}
		}

		#region AppendDelimited

		/// <summary>
		/// Gets or sets the length threshold that triggers the use of an ellipsis when producing a delimited list.
		/// </summary>
		/// <value>This property can be zero or more (it is not 'nullable').</value>
		public int DelimitedListUseEllipseLengthThreshold
		{
			get
			{
				return _delimitedListUseEllipseLengthThreshold;
			}
			set
			{
				_delimitedListUseEllipseLengthThreshold = value;
			}
		}

		/// <summary>
		/// Returns whether or not it's expected that an ellipse will be used when
		/// producing a delimited string.
		/// </summary>
		/// <returns>True if a delimited string produced from the given list is expected
		/// to use an ellipse (surround by spaces at present), false otherwise.</returns>
		public bool IsEllipseExpected(IList list)
		{
			// Thresholds of 3 or less, including the default 0, turn the ellipsis off entirely. It
			// applies only when the list has more items than the threshold: with threshold 6 and
			// 10 items, items 0-2, " ... " and items 7-9 are written.
			return DelimitedListUseEllipseLengthThreshold > 3
				&& list != null
				&& list.Count > DelimitedListUseEllipseLengthThreshold;
		}

		/// <summary>
		/// Produces a string appended by the values of the given list, adding the
		/// current delimeter between each item in the string.
		/// </summary>
		/// <param name="sb">The string where to append items.</param>
		/// <param name="list">The list whose items to append.</param>
		public void AppendDelimited(StringBuilder sb, IList list)
		{
			AppendDelimited(sb, list, null, null);
		}

		/// <summary>
		/// Produces a string appended by the values of the given list, adding the
		/// given delimeter between each item in the string.
		/// </summary>
		/// <param name="sb">The string where to append items.</param>
		/// <param name="list">The list whose items to append.</param>
		/// <param name="delimiter">The delimiter to insert between appendedd items</param>
		public void AppendDelimited(StringBuilder sb, IList list, string delimiter)
		{
			AppendDelimited(sb, list, delimiter, null);
		}

		/// <summary>
		/// <see cref="AppendDelimited(StringBuilder, IList, string, IStringHelperFormatter)"/>
		/// </summary>
		/// <param name="sb"></param>
		/// <param name="list"></param>
		/// <param name="formatter"></param>
		public void AppendDelimited(StringBuilder sb, IList list, IStringHelperFormatter formatter)
		{
			AppendDelimited(sb, list, null, formatter);
		}

		/// <summary>
		/// Produces a string appended by the values of the given list, adding the
		/// current delimeter between each item in the string.
		/// </summary>
		/// <param name="sb">The string where to append items.</param>
		/// <param name="list">The list whose items to append.</param>
		/// <param name="delimiter">The delimiter to insert between appendedd items</param>
		/// <param name="formatter">The formatter used to produce strings from data.</param>
		public void AppendDelimited(StringBuilder sb, IList list, string delimiter, IStringHelperFormatter formatter)
		{
			// A null builder or list appends nothing, so the Delimit overloads then return an
			// empty string.
			if (sb != null && list != null)
			{
				// Only null falls back to the instance delimiter; an empty string is used as
				// given.
				if (delimiter == null)
				{
					delimiter = Delimiter;
				}

				// Records what was already in sb, so existing text never causes a leading
				// delimiter.
				int startingLength = sb.Length;

				if (IsEllipseExpected(list))
				{
					int i;
					// Integer division means an odd threshold shows one item fewer than the
					// threshold: 7 gives 3 items on each side.
					int halfCountOfEllipse = DelimitedListUseEllipseLengthThreshold / 2;

					// Handle the first half of the List
					for (i = 0; i < halfCountOfEllipse; i++)
					{
						// A delimiter is written only once this call has appended text, so items
						// that render as empty at the start of the list leave no delimiter behind.
						if (sb.Length > startingLength)
						{
							sb.Append(delimiter);
						}
						Append(sb, list[i], formatter);
					}

					// Handle the ellipse
					sb.Append(" ... ");

					// Handle the second half of the list
					int firstIndexOfSecondHalf = list.Count - halfCountOfEllipse;
					// Count > threshold >= 2 * half, so this start index is always past the first
					// half. At least one item is hidden and none is written twice.
					for (i = firstIndexOfSecondHalf; i < list.Count; i++)
					{
						// Unlike the first half, this side decides by index, so empty items here
						// still get a delimiter.
						if (i > firstIndexOfSecondHalf)
						{
							sb.Append(delimiter);
						}
						Append(sb, list[i], formatter);
					}
				}
				else
				{
					foreach (var o in list)
					{
						if (sb.Length > startingLength)
						{
							sb.Append(delimiter);
						}
						Append(sb, o, formatter);
					}
				}
			}
		}

		private void Append(StringBuilder sb, object item, IStringHelperFormatter formatter)
		{
			if (sb == null)
			{
				return;
			}

			if (formatter != null)
			{
				sb.Append(formatter.Format(item));
			}
			else
			{
				// StringBuilder.Append(object) writes nothing for a null item.
				sb.Append(item);
			}
		}

		/// <summary>
		/// Produces a delimited string of the given list's items (and using the current
		/// delimiter of this instance).
		/// </summary>
		/// <param name="list">The list whose items to append.</param>
		/// <returns>A delimeted string of the given list's items.</returns>
		public string Delimit(IList list)
		{
			return Delimit(list, null);
		}

		/// <summary>
		/// Produces a delimited string of the given list's items.
		/// </summary>
		/// <param name="list">The list whose items to append.</param>
		/// <param name="delimiter">The string to append between non-null items.</param>
		/// <returns>A delimeted string of the given list's items.</returns>
		public string Delimit(IList list, string delimiter)
		{
			StringBuilder sb = new StringBuilder();
			AppendDelimited(sb, list, delimiter);
			return sb.ToString();
		}

		/// <summary>
		/// Produces a string of the given list's items.
		/// </summary>
		/// <param name="list">The list whose items to append.</param>
		/// <param name="delimiter">The delimiter to use between items to append.</param>
		/// <param name="formatter">The formatter used to produce strings from data.</param>
		/// <returns>A string created from items in the given list.</returns>
		public string Delimit(IList list, string delimiter, IStringHelperFormatter formatter)
		{
			StringBuilder sb = new StringBuilder();
			AppendDelimited(sb, list, delimiter, formatter);
			return sb.ToString();
		}


		#endregion

		/// <summary>
		/// Checks the given string to see if it may be in an intact XML document.
		/// </summary>
		/// <param name="s">A string that may be included originally in an XML document.</param>
		/// <returns>A list of <see cref="CharAndIndex" /> for each charater in the given
		/// string that is either not serializable or valid.</returns>
		public List<CharAndIndex> GetNonSerializableChars(string s)
		{
			List<CharAndIndex> nonSerializeableChars = new List<CharAndIndex>();

			// A null string yields an empty list rather than null.
			if (s == null)
			{
				return nonSerializeableChars;
			}

			// Each UTF-16 char is checked alone, so each reported index is a char position in s.
			char[] chars = s.ToCharArray();

			for (int i = 0; i < chars.Length; i++)
			{
				if (!CharHelper.IsXmlSerializable(chars[i]))
				{
					nonSerializeableChars.Add(new CharAndIndex(chars[i], i));
				}
			}

			return nonSerializeableChars;
		}

		/// <summary>
		/// Performs a <see cref="String.Format(string, object[])"/> in a safe way, in case there is a
		/// <see cref="FormatException"/>.  If a <see cref="FormatException"/> occurs, then the specified format string
		/// is returned along with a description of each argument's type that was used.
		/// </summary>
		/// <param name="format"><inheritDoc cref="String.Format(string,object[])"/></param>
		/// <param name="args"><inheritDoc cref="String.Format(string,object[])"/></param>
		/// <returns><inheritDoc cref="String.Format(string,object[])"/></returns>
		public string FormatSafely(string format, params object[] args)
		{
			try
			{
				// With no args the format is returned as is, so escaped braces such as "{{" stay
				// doubled and a null format comes back as null.
				if (args == null || (args.Length == 0))
				{
					return format;
				}
				else
				{
					return String.Format(format, args);
				}
			}
			catch (Exception)
			{
				StringBuilder sb = new StringBuilder();
				// The failing format is passed as an argument, not as the format, so its braces
				// are not parsed a second time.
				sb.AppendFormat("String formatting failed: format={0}", format);

				sb.Append(" args: ");
				if (args != null)
				{
					sb.Append("{");
					// Measured after the opening brace so the first arg gets no delimiter: args
					// ("x", 5) give "{0=x, 1=5}".
					int startingLength = sb.Length;
					for (int i = 0; i < args.Length; i++)
					{
						if (sb.Length > startingLength)
						{
							sb.Append(StringHelper.DelimeterDefault);
						}
						// A null arg renders as empty text, as in "0=".
						sb.AppendFormat("{0}={1}", i, args[i]);
					}
					sb.Append("}");
				}

				return sb.ToString();
			}
		}

		/// <inheritdoc/>
		public string[] TrimAll(string[] input)
		{
			// Trims the given array in place and returns that same array; null entries are left
			// null.
			if (input != null)
			{
				for (int i = 0; i < input.Length; i++)
				{
					if (input[i] != null)
					{
						input[i] = input[i].Trim();
					}
				}
			}
			return input;
		}

		/// <summary>
		/// Calls <see cref="FormatSafely(string, object[])"/> on the given string format and the given objects, and appends
		/// the resulting string (if any) to the given <paramref name="sb"/>.
		/// </summary>
		/// <param name="sb">The <see cref="StringBuilder"/> where to place the appended string.</param>
		/// <param name="format"><inheritDoc cref="String.Format(string,object[])"/></param>
		/// <param name="args"><inheritDoc cref="String.Format(string,object[])"/></param>
		public void AppendSafely(StringBuilder sb, string format, params object[] args)
		{
			if (sb == null)
			{
				return;
			}
			sb.Append(FormatSafely(format, args));
		}

		/// <summary>
		/// <see cref="AppendSafely(StringBuilder, string, object[])"/>, then calls
		/// <see cref="StringBuilder.AppendLine()"/> on the given <paramref name="sb"/>.
		/// </summary>
		/// <param name="sb"><inheritDoc  cref="AppendSafely(StringBuilder, string, object[])"/></param>
		/// <param name="format"><inheritDoc cref="String.Format(string,object[])"/></param>
		/// <param name="args"><inheritDoc cref="String.Format(string,object[])"/></param>
		public void AppendLineSafely(StringBuilder sb, string format, params object[] args)
		{
			AppendSafely(sb, format, args);
			sb.AppendLine();
		}

		/// <summary>
		/// Helper method to lowercase the given string.
		/// </summary>
		/// <param name="s">[Nullable]</param>
		/// <returns>The lowecased version of the given string, or the same value if null.</returns>
		public string ToLower(string s)
		{
			if (s != null)
			{
				// string.ToLower() uses the current culture, so results can differ between
				// machines.
				return s.ToLower();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Helper method to trim the given string.
		/// </summary>
		/// <param name="s">[Nullable]</param>
		/// <returns>The trimmed version of the given string, or the same value if null.</returns>
		public string Trim(string s)
		{
			if (s != null)
			{
				return s.Trim();
			}
			else
			{
				return s;
			}
		}

		/// <summary>
		/// Appends the given string with 'a' or 'an' depending on the given starting
		/// letter of the string (and using the given capitialLetterPrefix for the letter).
		/// </summary>
		public void AppendPrefixingAorAn(StringBuilder sb, string s, bool capitalLetterPrefix)
		{
			if (string.IsNullOrEmpty(s))
			{
				return;
			}
			// A null or empty string appends nothing at all, not even the article.
			sb.AppendFormat("{0} {1}", AorAn(s, capitalLetterPrefix), s);
		}

		/// <param name="s">[Nullable]</param>
		/// <returns>Returns the string to use to prefix the given string, or empty string.</returns>
		public string AorAn(string s, bool capitalLetterPrefix)
		{
			if (string.IsNullOrEmpty(s))
			{
				return string.Empty;
			}
			else if (Solletra.SystemNamespaceExtensions.CharHelper.One.IsVowel(s[0], false))
			{
				return An(capitalLetterPrefix);
			}
			else
			{
				return A(capitalLetterPrefix);
			}
		}

		private string A(bool captialLetter)
		{
			if (!captialLetter)
			{
				return "a";
			}
			return "A";
		}

		private string An(bool captialLetter)
		{
			if (!captialLetter)
			{
				return "an";
			}
			return "An";
		}

		#region Measure


		/// <summary>
		/// Returns the maximum pixel width in the strings with the given font and graphics.
		/// </summary>
		/// <param name="strings">Strings whose width to measure.</param>
		/// <param name="f">Font to use within the given graphic to measure the font.</param>
		/// <param name="g">Graphis context whose services to measure the strings.</param>
		/// <returns>Px width of the widest string of the given strings, in the given font and graphic context.</returns>
		public int MaxWidth(IEnumerable<string> strings, Font f, Graphics g)
		{
			// Starting at zero means an empty sequence yields a width of 0.
			float max = 0.0f;
			foreach (string s in strings)
			{
				max = Math.Max(max, g.MeasureString(s, f).Width);
			}

			// Rounds up so the widest string always fits: 12.3 px becomes 13.
			return Convert.ToInt32(Math.Ceiling(max));
		}

		#endregion

		#region SimpleFormatString
		/// <summary>
		/// Convenience method for producing a simple format string like {0}, {1}, {2}, and so on.
		/// </summary>
		/// <param name="argCount">The number of args, which must be zero or more.</param>
		/// <param name="delimiter">The delimiter to use between, which can be null.</param>
		/// <returns>The simple format string, or empty depending on the args.</returns>
		public string SimpleFormatString(int argCount, string delimiter)
		{
			StringBuilder sb = new StringBuilder();

			// Zero or a negative count gives an empty string. Count 3 with ", " gives "{0}, {1},
			// {2}"; a null delimiter adds nothing between them.
			for (int i = 0; i < argCount; i++)
			{
				sb.Append("{");
				sb.AppendFormat("{0}", i);
				sb.Append("}");
				// The delimiter goes only between placeholders, never after the last.
				if (i < argCount - 1)
				{
					sb.Append(delimiter);
				}
			}

			return sb.ToString();
		}

		#endregion
	}
}
