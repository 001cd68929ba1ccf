using System;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    /// <summary>
    /// Builds the histogram's main title and, when the area is positive, a count-per-area subtitle.
    /// </summary>
    public class HistogramGraphTitlesBuilder : GraphBuilderBase
    {
        private ChartTitle _mainTitle;
        private ChartTitle _subTitle;
        private bool? _hasSubTitle;
        private string _mainTitleText;
        private int? _itemCount;
        private float? _area;

        /// <summary>
        /// Initializes a new <see cref="HistogramGraphTitlesBuilder"/>.
        /// <para>Use <see cref="UsingMainTitle(string)"/>, <see cref="UsingItemCount(int)"/>
        /// and <see cref="UsingAreaMmSq(float)"/>
        /// To specify the text to be used for the title
        /// and the values to be used for the subtitle, if present.</para>
        /// </summary>
        public HistogramGraphTitlesBuilder() : base()
        {
            _mainTitleText = null;
            _itemCount = null;
            _area = null;
        }

        /// <summary>
        /// Returns the main <see cref="ChartTitle"/> of the graph created by this <see cref="HistogramGraphTitlesBuilder"/>.
        /// </summary>
        public ChartTitle MainTitle 
        { 
            get
            {
                if (_mainTitle == null)
                {
                    throw WasNotCalledException("Build");
                }

                return _mainTitle;
            }
        }

        /// <summary>
        /// Returns the second <see cref="ChartTitle"/> of the graph created by this <see cref="HistogramGraphTitlesBuilder"/>.
        /// <para>Returns <see langword="null"/> if <see cref="HasSubTitle"/> is <see langword="false"/>.</para>
        /// </summary>
        public ChartTitle SubTitle 
        { 
            get
            {
                if (!_hasSubTitle.HasValue)
                {
                    throw WasNotCalledException("Build");
                }

                // Null once built without a subtitle; check HasSubTitle first.
                return _subTitle;
            }
        }

        /// <summary>
        /// Is <see langword="true"/> if a second <see cref="ChartTitle"/> was built, 
        /// accessible via <see cref="SubTitle"/>.
        /// </summary>
        public bool HasSubTitle
        {
            get
            {
                if (!_hasSubTitle.HasValue)
                {
                    throw WasNotCalledException("Build");
                }

                return _hasSubTitle.Value;
            }
        }

        /// <summary>
        /// Sets the text of the main <see cref="ChartTitle"/>.
        /// </summary>
        /// <param name="text">
        /// The text that will be the title. The final result will be "<paramref name="text"/> Histogram"
        /// </param>
        /// <returns>
        /// This host <see cref="HistogramGraphTitlesBuilder"/>
        /// </returns>
        public HistogramGraphTitlesBuilder UsingMainTitle(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException("text");
            }

            _mainTitleText = text;
            return this;
        }

        /// <summary>
        /// Saves the <paramref name="itemCount"/> of items from the data source for the second title.
        /// <para><paramref name="itemCount"/> is the total number of objects in the data used to create
        /// the histogram. It is used to format the subtitle string along with <see cref="UsingAreaMmSq(float)"/>.</para>
        /// </summary>
        /// <param name="itemCount"> Number of objects within the metric vessel. </param>
        /// <returns> This host <see cref="HistogramGraphTitlesBuilder"/> </returns>
        public HistogramGraphTitlesBuilder UsingItemCount(int itemCount)
        {
            // Zero is allowed and yields "0 objects total / 0.0 objects per mm²" when the area is
            // positive.
            if (itemCount < 0)
            {
                throw new ArgumentOutOfRangeException("itemCount");
            }

            _itemCount = itemCount;
            return this;
        }

        /// <summary>
        /// Saves the <paramref name="area"/> of the metric vessels for the second title.
        /// <para>The subtitle is only built if <paramref name="area"/> is greater than zero. It is used to format
        /// the subtitle string along with <see cref="UsingItemCount(int)"/>.</para>
        /// </summary>
        /// <param name="area">Metric vessel area in square millimeters.</param>
        /// <returns> This host <see cref="HistogramGraphTitlesBuilder"/> </returns>
        public HistogramGraphTitlesBuilder UsingAreaMmSq(float area)
        {
            // Zero is allowed and suppresses the subtitle, which avoids dividing by zero.
            if (area < 0f)
            {
                throw new ArgumentOutOfRangeException("area");
            }

            _area = area;
            return this;
        }

        /// <summary>
        /// Builds the main title and, if the area is greater than zero, the subtitle.
        /// </summary>
        public HistogramGraphTitlesBuilder Build()
        {
            // UsingMainTitle rejects empty text, so only the null check is needed here.
            if (_mainTitleText == null)
            {
                throw WasNotCalledException("UsingMainTitle");
            }

            if (!_itemCount.HasValue)
            {
                throw WasNotCalledException("UsingItemCount");
            }

            if (!_area.HasValue)
            {
                throw WasNotCalledException("UsingAreaMmSq");
            }

            BuildMainTitle();
            BuildSubTitle();
            return this;
        }

        private void BuildMainTitle()
        {
            var mainTitleText = _mainTitleText + " Histogram";
            _mainTitle = new GraphMainTitleBuilder().UsingText(mainTitleText).Build().Title;
        }

        private void BuildSubTitle()
        {
            // Reset on every Build, so a rebuild with the area now zero drops a subtitle left over
            // from the previous build.
            _subTitle = null;
            _hasSubTitle = false;
            if (_area > 0f)
            {
                // Nullable float division. For example, 1200 objects over 4.8 mm² gives "1200
                // objects total / 250.0 objects per mm²"; the format rounds to one decimal place.
                var ratio = _itemCount / _area;
                var subTitleText = $"{_itemCount} objects total / {ratio:0.0} objects per mm²";
                _subTitle = new GraphSubTitleBuilder().UsingText(subTitleText).Build().Title;
                _hasSubTitle = true;
            }
        }
    }
}
