/*
 * Creates a DevExpress bar series and binds it to a histogram's data table. CreateSeries makes the
 * series. UsingDataFrom and SelectValue record the histogram and whether bins show counts or
 * percentages. Build then sets the argument and value columns and attaches the table as the data
 * source. GraphSeries returns the series for the caller to add to a chart.
 */
using System;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class HistogramSeriesBuilder : GraphBuilderBase
    {
        #region Constants

        private const string HistogramTableName = "Histogram Data";

        #endregion

        #region Fields

        private Series _series;
        private FloatHistogram _histogram;
        /// <summary>
        /// Nullable so Build can detect that SelectValue was never called.
        /// </summary>
        private HistogramValue? _histogramValue;

        #endregion

        #region Constructors

        public HistogramSeriesBuilder () : base () 
        {
            _series = null;
            _histogramValue = null;
            _histogram = null;
        }

        #endregion

        #region Methods/Functions

        /// <summary>
        /// Throws until CreateSeries has run.
        /// </summary>
        public Series GraphSeries
        { 
            get {
                if (_series == null) {
                    throw WasNotCalledException ("CreateSeries");
                }

                return _series;
            }
        }

        public HistogramSeriesBuilder CreateSeries ()
        {
            _series = new Series (HistogramTableName, ViewType.Bar);
            return this;
        }

        public HistogramSeriesBuilder UsingDataFrom (FloatHistogram histogramData)
        {
            if (histogramData == null) {
                throw new ArgumentNullException ("histogramData");
            }

            _histogram = histogramData;
            return this;
        }

        public HistogramSeriesBuilder SelectValue (HistogramValue histogramValue)
        {
            _histogramValue = histogramValue;
            return this;
        }

        /// <summary>
        /// CreateSeries must come before Build, because every step below writes into the created
        /// series.
        /// </summary>
        public HistogramSeriesBuilder Build ()
        {
            if (_histogram == null) {
                throw WasNotCalledException ("UsingDataFrom");
            }
            if (_histogramValue == null) {
                throw WasNotCalledException ("SelectValue");
            }

            SetXAxisDataMember ();
            SetYAxisDataMember ();
            SetDataSource ();

            return this;
        }

        #endregion
        
        #region Private Methods
        
        private void SetXAxisDataMember ()
        {
            // Bin centres become the numeric X positions of the bars.
            _series.ArgumentDataMember = "BinCenter";
            _series.ArgumentScaleType = ScaleType.Numerical;
        }

        private void SetYAxisDataMember ()
        {
            _series.ValueScaleType = ScaleType.Numerical;
            // Only the column for the selected value is bound: BinCount for counts, BinPercent for
            // percentages. Any other value binds no value column.
            switch (_histogramValue) {
                case HistogramValue.Count:
                    _series.ValueDataMembers.AddRange (new string[] { "BinCount" });
                    break;
                    
                case HistogramValue.Percent:
                    _series.ValueDataMembers.AddRange (new string[] { "BinPercent" });
                    break;
            }
        }
        
        private void SetDataSource ()
        {
            _series.DataSource = _histogram.ToDataTable();
        }

        #endregion
    }
}
