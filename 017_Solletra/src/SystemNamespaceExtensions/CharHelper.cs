/*
 * Character tests for XML validity, backspace and English vowels, plus a pass that swaps each
 * character not allowed in XML for a given replacement; one shared instance is created on first
 * use of One.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Solletra.SystemNamespaceExtensions
{
	public class CharHelper
	{
		private static CharHelper _one;

		public static CharHelper One
		{
			get
			{
				if (_one == null)
				{
					_one = new CharHelper();
				}

				return _one;
			}
		}

		/// <summary>
		/// Each UTF-16 unit is tested alone, so both halves of a surrogate pair (0xD800–0xDFFF)
		/// fail and are replaced one for one by ReplaceNonXmlSerializableCharacters.
		/// </summary>
		public bool IsValidXml4Char(char c)
		{
			int index = c;

			// From http://www.w3.org/TR/REC-xml/#charsets
			if (index >= 0x20 && index <= 0xD7FF) { return true; }	// This section is "space" and most symbols.
			if (index == 0x9) { return true; }						// Tab
			if (index == 0xA) { return true; }						// Linefeed
			if (index == 0xD) { return true; }						// CR
			if (index >= 0xE000 && index <= 0xFFFD) { return true; }

			return false;
		}

		public bool IsXmlSerializable(char c)
		{
			return IsValidXml4Char(c);
		}

		public bool IsBackspace(Char c)
		{
			return c == 8; // = '\b';
		}

		public bool IsVowel(char c, bool includeY)
		{
			// Only ASCII letters count.
			List<char> vowels = new List<char>() { 'a', 'e', 'i', 'o', 'u', 'A', 'E', 'I', 'O', 'U' };

			if (includeY)
			{
				vowels.Add('y');
				vowels.Add('Y');
			}

			return vowels.Contains(c);
		}

		public string ReplaceNonXmlSerializableCharacters(string input, char replacement)
		{
			StringBuilder sb = new StringBuilder();

			foreach (char c in input)
			{
				if (!IsXmlSerializable(c))
				{ sb.Append(replacement); }
				else
				{ sb.Append(c); }
			}

			return sb.ToString();
		}
	} // End class.
} // End namespace.
