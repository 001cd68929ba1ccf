/*
 * Styles an existing histogram bar series. WithSeries, UsingDataFrom and UsingPalette supply the
 * series, the histogram and a palette. Build then reads the series view as a side-by-side bar view
 * and sets its colour, bar width and solid fill in that order. Each styling step needs that view,
 * so a series whose view is a different type fails at the colour step with
 * InvalidOperationException.
 */
using System;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class HistogramSeriesCustomizationBuilder : GraphBuilderBase
    {
        #region Constants

        private const string SeriesColorViewNullExceptionMsg = "Unable to set series view color. The series view is null.";
        private const string SeriesColorPaletteEmptyExceptionMsg = "Unable to set the series view color. The palette does not have any colors.";

        private const string BarWidthViewNullExceptionMsg = "Unable to set series view bar width. The series view is null.";

        private const string FillStyleViewNullExceptionMsg = "Unable to set series view fill style. The series view is null.";

        #endregion

        #region Fields

        private Series _series;
        private FloatHistogram _histogram;
        private Palette _palette;
        /// <summary>
        /// Filled by SetSeriesView during Build. It is null when the series view is not a
        /// SideBySideBarSeriesView.
        /// </summary>
        private SideBySideBarSeriesView _view;

        #endregion

        #region Constructors

        public HistogramSeriesCustomizationBuilder () : base () 
        {
            _series = null;
            _palette = null;
        }

        #endregion

        #region Public Methods

        public HistogramSeriesCustomizationBuilder WithSeries (Series series)
        {
            if (series == null) {
                throw new ArgumentNullException ("series");
            }

            _series = series;
            return this;
        }

        public HistogramSeriesCustomizationBuilder UsingDataFrom (FloatHistogram histogramData)
        {
            if (histogramData == null) {
                throw new ArgumentNullException ("histogramData");
            }

            _histogram = histogramData;
            return this;
        }

        public HistogramSeriesCustomizationBuilder UsingPalette (Palette palette)
        {
            if (palette == null) {
                throw new ArgumentNullException ("palette");
            }

            _palette = palette;
            return this;
        }

        public HistogramSeriesCustomizationBuilder Build ()
        {
            if (_series == null) {
                throw WasNotCalledException ("WithSeries");
            }
            if (_histogram == null) {
                throw WasNotCalledException ("UsingDataFrom");
            }
            if (_palette == null) {
                throw WasNotCalledException ("UsingPalette");
            }

            // The view must be captured first, because the three steps after it read _view.
            SetSeriesView ();
            SetColor ();
            SetBarWidth ();
            SetFillStyle ();

            return this;
        }

        #endregion

        #region Private Methods

        private void SetSeriesView ()
        {
            // The "as" cast yields null rather than throwing for other view types. The steps that
            // follow report that case with their own messages.
            _view = _series.View as SideBySideBarSeriesView;
        }

        private void SetBarWidth ()
        {
            if (_view == null) {
                throw new InvalidOperationException (BarWidthViewNullExceptionMsg);
            }

            // Bar width is in axis units. With Min 0, Max 10 and 20 bins, each bin spans 0.5 and
            // the bar is 0.85 × 10 / 20 = 0.425, which leaves a 15% gap between bars.
            float range = _histogram.Max - _histogram.Min;
            // When Min equals Max the width is left unchanged, but equal widths are still switched
            // on.
            if (range > 0) {
                _view.BarWidth = (double)(0.85f * range / (_histogram.BinCount * 1.0f));
            }
            _view.EqualBarWidth = true;
        }

        private void SetColor ()
        {
            if (_view == null) {
                throw new InvalidOperationException (SeriesColorViewNullExceptionMsg);
            }

            if (_palette.Count == 0) {
                throw new InvalidOperationException (SeriesColorPaletteEmptyExceptionMsg);
            }
            // Only the palette's first colour is used, so every bar shares one colour.
            _view.Color = _palette [0].Color;
        }

        private void SetFillStyle ()
        {
            if (_view == null) {
                throw new InvalidOperationException (FillStyleViewNullExceptionMsg);
            }

            _view.FillStyle.FillMode = FillMode.Solid;
        }

        #endregion
    }
}
