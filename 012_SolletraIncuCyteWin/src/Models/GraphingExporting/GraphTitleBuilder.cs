/*
 * Builds the chart's main title and subtitle. Both are centred at the top, anti-aliased, black
 * bold Arial and word-wrapped, and they differ only in size, 14 against 10. Callers must call
 * UsingText, then Build, then read Title; skipping a step throws the base class's
 * WasNotCalledException.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class GraphMainTitleBuilder : GraphBuilderBase
    {
        /// <summary>
        /// Stays null until Build runs, which is how the Title getter detects that Build was
        /// skipped.
        /// </summary>
        private ChartTitle _title;
        private string _text;

        public GraphMainTitleBuilder() : base()
        {
            _title = null;
            _text = null;
        }

        public ChartTitle Title 
        { 
            get
            {
                if (_title == null)
                {
                    throw WasNotCalledException("Build");
                }

                return _title;
            }
        }

        public GraphMainTitleBuilder UsingText(string text)
        {
            // An empty string is rejected the same way as null, with ArgumentNullException.
            if (string.IsNullOrEmpty(text))
            {
                throw new System.ArgumentNullException("text");
            }

            _text = text;
            return this;
        }

        public GraphMainTitleBuilder Build()
        {
            if (string.IsNullOrEmpty(_text))
            {
                throw WasNotCalledException("UsingText");
            }

            // MaxLineCount 0 puts no cap on the number of lines, so long text wraps onto as many
            // lines as it needs.
            _title = new ChartTitle()
            {
                Alignment = StringAlignment.Center,
                Dock = ChartTitleDockStyle.Top,
                EnableAntialiasing = DefaultBoolean.True,
                Font = new Font("Arial", 14, FontStyle.Bold),
                MaxLineCount = 0,
                Text = _text,
                TextColor = Color.Black,
                WordWrap = true
            };

            // Build may be called again; each call creates a new ChartTitle and Font, and later
            // Title reads return the new one.
            return this;
        }
    }
    
    /// <summary>
    /// Same contract and checks as GraphMainTitleBuilder; only the font size differs.
    /// </summary>
    public class GraphSubTitleBuilder : GraphBuilderBase
    {
        private ChartTitle _title;
        private string _text;

        public GraphSubTitleBuilder() : base()
        {
            _title = null;
            _text = null;
        }

        public ChartTitle Title
        {
            get
            {
                if (_title == null)
                {
                    throw WasNotCalledException("Build");
                }

                return _title;
            }
        }

        public GraphSubTitleBuilder UsingText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new System.ArgumentNullException("text");
            }

            _text = text;
            return this;
        }

        public GraphSubTitleBuilder Build()
        {
            if (string.IsNullOrEmpty(_text))
            {
                throw WasNotCalledException("UsingText");
            }

            _title = new ChartTitle()
            {
                Alignment = StringAlignment.Center,
                Dock = ChartTitleDockStyle.Top,
                EnableAntialiasing = DefaultBoolean.True,
                Font = new Font("Arial", 10, FontStyle.Bold),
                MaxLineCount = 0,
                Text = _text,
                TextColor = Color.Black,
                WordWrap = true
            };

            return this;
        }
    }

}
