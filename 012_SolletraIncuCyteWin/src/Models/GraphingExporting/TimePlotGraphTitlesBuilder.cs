using System;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    /// <summary>
    /// Controls building the titles for a time plot graph.
    /// </summary>
    public class TimePlotGraphTitlesBuilder : GraphBuilderBase
    {
        #region Fields

        /// <summary>
        /// Main title of the chart.
        /// </summary>
        private ChartTitle _mainTitle;

        /// <summary>
        /// Subtitle of the chart.
        /// </summary>
        private ChartTitle _subTitle;

        /// <summary>
        /// Indicates whether radar plot has subtitle.
        /// </summary>
        private bool? _hasSubTitle;

        /// <summary>
        /// Main title text content.
        /// </summary>
        private string _mainTitleText;

        /// <summary>
        /// Subtitle text content.
        /// </summary>
        private string _subTitleText;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimePlotGraphTitlesBuilder"/> class.
        /// </summary>
        public TimePlotGraphTitlesBuilder()
        {
            _mainTitleText = null;
            _subTitleText = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the main chart title built during the <see cref="Build"/>.
        /// </summary>
        public ChartTitle MainTitle
        {
            get
            {
                // A null title means Build has not run, since Build always sets the main title.
                if (_mainTitle == null)
                {
                    throw WasNotCalledException(nameof(Build));
                }

                return _mainTitle;
            }
        }

        /// <summary>
        /// Gets the subtitle built during the <see cref="Build"/>.
        /// </summary>
        public ChartTitle SubTitle
        {
            get
            {
                if (_subTitle == null)
                {
                    throw WasNotCalledException(nameof(Build));
                }

                return _subTitle;
            }
        }

        /// <summary>
        /// Gets whether a <see cref="SubTitle"/> was built during the <see cref="Build"/>.
        /// </summary>
        public bool HasSubTitle
        {
            get
            {
                // Null means Build has not run; after Build this is true or false.
                if (!_hasSubTitle.HasValue)
                {
                    throw WasNotCalledException(nameof(Build));
                }

                return _hasSubTitle.Value;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Sets the text of the <see cref="MainTitle"/> to be built during the <see cref="Build"/>.
        /// </summary>
        /// <param name="text">Text of the main title.</param>
        public TimePlotGraphTitlesBuilder UsingMainTitle(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                // An empty string is rejected as well as null, so Build never makes an empty main
                // title.
                throw new ArgumentNullException(nameof(text));
            }

            _mainTitleText = text;

            return this;
        }

        /// <summary>
        /// Sets the text of the <see cref="SubTitle"/> to be built during the <see cref="Build"/>.
        /// </summary>
        /// <param name="text">Text of the sub title.</param>
        public TimePlotGraphTitlesBuilder UsingSubTitle(string text)
        {
            // Null or empty is accepted here and means no subtitle is built.
            _subTitleText = text;

            return this;
        }

        /// <summary>
        /// The main method that builds up the graph based on the viewmodel.
        /// </summary>
        public TimePlotGraphTitlesBuilder Build()
        {
            if (_mainTitleText == null)
            {
                throw WasNotCalledException(nameof(UsingMainTitle));
            }

            BuildMainTitle();
            BuildSubTitle();

            return this;
        }

        /// <summary>
        /// Builds the <see cref="MainTitle"/>
        /// </summary>
        private void BuildMainTitle()
        {
            _mainTitle = new GraphMainTitleBuilder()
                .UsingText(_mainTitleText)
                .Build()
                .Title;
        }

        /// <summary>
        /// Builds the <see cref="SubTitle"/>
        /// </summary>
        private void BuildSubTitle()
        {
            // Reset on every Build so a reused builder does not keep an earlier subtitle.
            _subTitle = null;
            _hasSubTitle = false;

            // SubTitle still throws after Build when no subtitle text was given, so callers should
            // check HasSubTitle first.
            if (!String.IsNullOrEmpty(_subTitleText))
            {
                _subTitle = new GraphSubTitleBuilder()
                    .UsingText(_subTitleText)
                    .Build()
                    .Title;

                _hasSubTitle = true;
            }
        }

        #endregion
    }
}
