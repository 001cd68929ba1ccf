/*
 * Applies a histogram's layout to a chart's primary X and Y axes. The caller stores the axes, the
 * histogram data, the metric name and units, and the count-or-percent choice through the chained
 * setters. Build then checks that each one was supplied and runs the grid-line, interlacing, title
 * and range steps on X, then on Y. The X range is the histogram's Min to Max. The Y range runs
 * from zero to just above the tallest bin.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class HistogramPrimaryAxesBuilder : GraphBuilderBase
    {
        #region Constants
        private const string CountTitleAxisY = "Count";
        private const string PercentTitleAxisY = "Percent (%)";
        #endregion

        #region Fields
        private AxisX _axisX;
        private AxisY _axisY;
        private FloatHistogram _histogramData;
        private string _metricName;
        private string _metricUnits;
        /// <summary>
        /// Kept nullable so that Build can tell "never set" apart from any real enum value.
        /// </summary>
        private HistogramValue? _histogramValue;
        #endregion

        #region Constructors
        public HistogramPrimaryAxesBuilder () : base()
        {
            _axisX = null;
            _axisY = null;
        }
        #endregion

        #region Methods/Functions

        public HistogramPrimaryAxesBuilder WithAxes (AxisX axisX, AxisY axisY)
        {
            if (axisX == null) {
                throw new ArgumentNullException ("axisX");
            }
            if (axisY == null) {
                throw new ArgumentNullException ("axisY");
            }
            
            _axisX = axisX;
            _axisY = axisY;

            return this;
        }

        public HistogramPrimaryAxesBuilder UsingDataFrom (FloatHistogram histogramData)
        {
            if (histogramData == null) {
               throw new ArgumentNullException ("histogramData");
            }

            _histogramData = histogramData;
            return this;
        }

        /// <summary>
        /// Rejects both null and empty names with ArgumentNullException, so the X title always has
        /// text.
        /// </summary>
        public HistogramPrimaryAxesBuilder ShowMetricName (string metricName)
        {
            if (String.IsNullOrEmpty (metricName)) {
                throw new ArgumentNullException ("metricName");
            }

            _metricName = metricName;
            return this;
        }

        /// <summary>
        /// Unlike the metric name, an empty string is accepted here, and SetTitleAxisX then omits
        /// the parentheses.
        /// </summary>
        public HistogramPrimaryAxesBuilder ShowMetricUnits (string metricUnits)
        {
            if (metricUnits == null) {
                throw new ArgumentNullException ("metricUnits");
            }

            _metricUnits = metricUnits;
            return this;
        }

        public HistogramPrimaryAxesBuilder ShowValueType (HistogramValue histogramValue)
        {
            _histogramValue = histogramValue;
            return this;
        }

        /// <summary>
        /// Every setter must have been called before this, in any order. Otherwise the first
        /// missing one is named in the exception and no axis is changed.
        /// </summary>
        public HistogramPrimaryAxesBuilder Build ()
        {
            if (_axisX == null || _axisY == null) {
                throw WasNotCalledException ("WithAxes");
            }
            if (_histogramData == null) {
                throw WasNotCalledException ("UsingDataFrom");
            }
            if (_metricName == null) {
                throw WasNotCalledException ("ShowMetricName");
            }
            if (_metricUnits == null) {
                throw WasNotCalledException ("ShowMetricUnits");
            }
            if (_histogramValue == null) {
                throw WasNotCalledException ("ShowValueType"); 
            }

            SetGridLinesAxisX ();
            SetInterlacedAxisX ();
            SetTitleAxisX ();
            SetWholeRangeAxisX ();

            SetGridLinesAxisY ();
            SetInterlacedAxisY ();
            SetTitleAxisY ();
            SetWholeRangeAxisY ();

            return this;
        }

        #endregion

        #region Private Methods

        private void SetGridLinesAxisX ()
        {
            _axisX.GridLines.Visible = false;
        }

        private void SetGridLinesAxisY ()
        {
            _axisY.GridLines.Visible = false;
        }

        /// <summary>
        /// X interlacing is left at whatever the axis already has; only Y is switched off.
        /// </summary>
        private void SetInterlacedAxisX ()
        {
            // Do nothing
        }

        private void SetInterlacedAxisY ()
        {
            _axisY.Interlaced = false;
        }

        private void SetTitleAxisX ()
        {
            // For example, name "Confluence" with units "%" gives "Confluence (%)", and the same
            // name with units "" gives just "Confluence".
            String title = _metricName + (_metricUnits == "" ? "" : " (" + _metricUnits + ")");
            new AxisBuilder ().WithAxis (_axisX).ShowTitle ( title ).Build ();
        }

        private void SetTitleAxisY ()
        {
            // Build has already ruled out null, so any value other than Count gets the percent
            // title.
            String title = (_histogramValue == HistogramValue.Count) ? CountTitleAxisY : PercentTitleAxisY;
            new AxisBuilder ().WithAxis (_axisY).ShowTitle ( title ).Build ();
        }

        private void SetWholeRangeAxisX ()
        {
            // Auto range and side margins are turned off so the axis spans exactly the histogram's
            // Min to Max with no padding.
            _axisX.WholeRange.Auto = false;
            _axisX.WholeRange.AutoSideMargins = false;
            _axisX.WholeRange.MinValue = _histogramData.Min;
            _axisX.WholeRange.MaxValue = _histogramData.Max;
            _axisX.WholeRange.SideMarginsValue = 0;
        }

        private void SetWholeRangeAxisY ()
        {
            float minY = 0;
            float maxY = 0;
            switch (_histogramValue) {
                case HistogramValue.Count: 
                    minY = 0;
                    // The top is 5% above the largest bin count, so a tallest bin of 40 gives maxY
                    // = 42. If the table has no rows, LINQ Max throws InvalidOperationException.
                    maxY = 1.05f * _histogramData.ToDataTable().AsEnumerable().Max (row => row.Field<int> ("BinCount"));
                    break;

                case HistogramValue.Percent:
                    minY = 0;
                    // Same 5% headroom on the largest percentage, so a top bin of 20% gives maxY =
                    // 21.
                    maxY = 1.05f * _histogramData.ToDataTable().AsEnumerable().Max (row => row.Field<float> ("BinPercent"));
                    break;
            }

            // A value matching neither case leaves minY and maxY at 0.
            _axisY.WholeRange.Auto = false;
            _axisY.WholeRange.AutoSideMargins = false;
            _axisY.WholeRange.MinValue = minY;
            _axisY.WholeRange.MaxValue = maxY;
            _axisY.WholeRange.SideMarginsValue = 0;
        }

        #endregion
    }
}
