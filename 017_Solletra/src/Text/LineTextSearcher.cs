/*
 * Searches lines one at a time for a fixed string and collects every hit with its line, column and
 * full line text. Callers feed SearchLine repeatedly, then read GetReport or GetSummaryReport,
 * which return null while nothing has been found; Clear discards the hits so the searcher can be
 * reused. The hit list is created only on the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.Text
{
	public class LineTextSearcher
	{
		/// <summary>
		/// A single hit; the constructor asserts non-negative positions and non-empty text.
		/// </summary>
		private class FoundText
		{
			public FoundText(int lineNumber, int columnNumber, string lineText)
			{
				SnAssert.IsTrue(lineNumber >= 0);
				SnAssert.IsTrue(columnNumber >= 0);
				SnAssert.NotNullOrEmpty(lineText);

				LineNumber = lineNumber;
				ColumnNumber = columnNumber;
				LineText = lineText;
			}

			public int LineNumber { get; private set; }
			public int ColumnNumber { get; private set; }
			public string LineText { get; private set; }
		} // End class.

		public enum Type
		{
			Information = 1,
			Warning,
			Error
		}

		private List<FoundText> _foundTexts;

		public LineTextSearcher.Type TextType { get; private set; }
		public string SearchText { get; private set; }
		public string Explanation { get; private set; }

		public bool CaseSensitive { get; set; }

		public bool FoundAny { get { return _foundTexts != null && _foundTexts.Any(); } }

		public LineTextSearcher(LineTextSearcher.Type textType, string searchText, string explanation = null)
		{
			SnAssert.NotNullOrEmpty(searchText);

			this.TextType = textType;
			this.SearchText = searchText;
			this.Explanation = explanation;

			CaseSensitive = false;
			_foundTexts = null;
		}

		public void Clear()
		{
			if (_foundTexts != null)
			{
				_foundTexts.Clear();
				_foundTexts = null;
			}
		}

		public void SearchLine(int lineNumber, string lineText)
		{
			// Negative line numbers and null or empty lines are skipped without recording
			// anything.
			if (lineNumber < 0 || String.IsNullOrEmpty(lineText)) { return; }

			int foundTextColumn = -1;
			do
			{
				if (CaseSensitive)
				{
					// Each search resumes one past the previous hit, so overlapping hits count:
					// "aa" in "aaa" is found at columns 0 and 1.
					foundTextColumn = lineText.IndexOf(SearchText, foundTextColumn + 1);
				}
				else
				{
					// Both strings are lowercased with the current culture on every pass.
					foundTextColumn = lineText.ToLower().IndexOf(SearchText.ToLower(), foundTextColumn + 1);
				}

				if (foundTextColumn >= 0)
				{
					if (_foundTexts == null)
					{ _foundTexts = new List<FoundText>(); }

					_foundTexts.Add(new FoundText(lineNumber, foundTextColumn, lineText));
				}
			} while (foundTextColumn >= 0);
		}

		public string GetReport(bool zeroBasedIndices = true)
		{
			if (_foundTexts != null && _foundTexts.Any())
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.AppendLine(GetSummaryReport());
				sb.AppendLine(String.Empty);

				sb.Append("Line Number; Column Number; \"Context\"");
				foreach (FoundText foundText in _foundTexts)
				{
					int indexFormatter = (zeroBasedIndices)
										 ? 0
										 : 1;
					// Line numbers are padded to 7 characters and columns to 4, and each entry
					// starts with a newline, so the report has no trailing newline.
					sb.Append(
						"{0}{1}; {2}; \"{3}\"".FormatSafe(
							System.Environment.NewLine,
							(foundText.LineNumber + indexFormatter).ToString().PadLeft(7),
							(foundText.ColumnNumber + indexFormatter).ToString().PadLeft(4),
							foundText.LineText
						)
					);
				}

				return sb.ToString();
			}

			return null;
		}

		public string GetSummaryReport()
		{
			if (_foundTexts != null && _foundTexts.Any())
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.AppendLine("\"{0}\" found {1} times.".FormatSafe(SearchText, _foundTexts.Count));

				if (!String.IsNullOrEmpty(Explanation))
				{
					sb.AppendLine(String.Empty);
					sb.Append("Explanation:{0}{1}".FormatSafe(System.Environment.NewLine, Explanation));
				}

				return sb.ToString();
			}

			return null;
		}
	}
}
