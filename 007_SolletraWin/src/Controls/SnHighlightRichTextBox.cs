/*
 * Rich edit control that sets a background color on every case-insensitive occurrence of the given
 * strings. For each non-blank string, it finds all match offsets in the text and recolors each
 * matched range. Highlights only accumulate: nothing here clears earlier colors.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraRichEdit;

namespace Solletra.Win.Controls
{
    public partial class SnHighlightRichTextBox : RichEditControl
    {
        public SnHighlightRichTextBox()
            : base()
        {
            InitializeComponent();
            HighlightColor = Color.Khaki;
        }

        /// <summary>
        /// Highlights all strings. You can call this more than once to change highlighting, but if the
        /// text within the control does not change, this (perhaps) unnecessary.
        /// </summary>
        public void HighlightText(IEnumerable<string> stringsToHighlight)
        {
            // Earlier highlights are not removed, so strings dropped from a later call stay
            // colored.
            HighlightStrings(stringsToHighlight);
        }

        /// <summary>
        /// Default highlight color is Khaki.
        /// </summary>
        public Color HighlightColor { get; set; }

        private void HighlightStrings(IEnumerable<string> strings)
        {
            if (strings != null)
            {
                foreach (string word in strings)
                {
                    // Strings of only whitespace are skipped.
                    if (word.Trim().Length > 0)
                    {
                        // CRLF is collapsed to LF so that each line break counts as one character
                        // in the offsets. The text is re-read for every string.
                        var allIndicies = AllIndexesOf(this.Text.Replace("\r\n", "\n"), word);
                        HighlightString(allIndicies, word);
                    }
                }
            }
        }

        private void HighlightString(IEnumerable<int> indicies, string f)
        {
            foreach (int i in indicies)
            {
                // Each occurrence is recolored in its own Begin/EndUpdateCharacters pair, covering
                // the match's length.
                var cp = Document.BeginUpdateCharacters(i, f.Length);

                cp.BackColor = HighlightColor;

                Document.EndUpdateCharacters(cp);
            }
        }

        private IEnumerable<int> AllIndexesOf(string source, string filter)
        {
            // Because this is an iterator, the exception surfaces only when the result is
            // enumerated, not at the call.
            if (string.IsNullOrEmpty(filter))
            {
                throw new System.ArgumentException
                    ("the string to find may not be empty", "value");
            }

            int index = 0;
            while (true)
            {
                // Matching follows the current culture and ignores case.
                index = source.IndexOf(filter, index, System.StringComparison.CurrentCultureIgnoreCase);

                if (index == -1)
                    break;

                yield return index;
                // The search resumes after the match, so overlapping matches are not found: "aa"
                // in "aaa" yields only index 0.
                index += filter.Length;
            }
        }
    }
}
