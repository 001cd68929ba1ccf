/*
 * Shows and hides error bars on the concentration series of a dose-response chart. Add reads the
 * check states of the menu's error-bar items and builds one indicator per concentration series,
 * and Remove hides them on the same series. Refresh chains the two so the bars follow the current
 * menu state.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    using System;

    using DevExpress.XtraCharts;

    using Solletra.IncuCyte.Win.Models.GraphingExporting;


    /// <summary>
    ///     Specialized property handling
    /// </summary>
    /// <seealso cref="GraphDomainActions" />
    public class DoseResponseErrorBars : DoseResponseGraphBase
    {
        #region Public Methods and Operators
        /// <summary>
        ///     Adds error bars.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="menu">The menu.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void Add(ChartControl chart, DoseResponseMenu menu)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (menu == null)
            {
                throw new ArgumentNullException();
            }


            // Only series returned by GetConcentrationSeries get bars; an empty result leaves the
            // chart unchanged.
            var seriesList = this.GetConcentrationSeries(chart);
            // Deviation type (StandardDeviation or StandardError), scope (PerImage or PerWell) and
            // bar shape (FullBar, TopBar or BottomBar) all come from menu check marks. The
            // data-member pairs name the image and well columns for each statistic, so the series
            // data must contain StdDevImage, StdDevWell, StdErrImage and StdErrWell.
            foreach (var s in seriesList)
            {
                // Create indicator
                SeriesErrorBarIndicator.Builder
                    .WithSeries(s)
                    .WithStandardDeviation(menu.StandardDeviation.Checked)
                    .WithStandardError(menu.StandardError.Checked)
                    .WithPerImage(menu.PerImage.Checked)
                    .WithPerWell(menu.PerWell.Checked)
                    .WithFullBar(menu.FullBar.Checked)
                    .WithTopBar(menu.TopBar.Checked)
                    .WithBottomBar(menu.BottomBar.Checked)
                    .WithStandardDeviationDataMembers("StdDevImage", "StdDevWell")
                    .WithStandardErrorDataMembers("StdErrImage", "StdErrWell")
                    .Show();
            }

        }

        /// <summary>
        ///     Removes error bars.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void Remove(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Hiding needs only the series, so no menu is required here.
            var seriesList = this.GetConcentrationSeries(chart);
            foreach (var s in seriesList)
            {
                // Create indicator
                SeriesErrorBarIndicator.Builder
                    .WithSeries(s)
                    .Hide();
            }
        }


        /// <summary>
        ///     Refreshes the error bars.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="menu">The menu.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void Refresh(ChartControl chart, DoseResponseMenu menu)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (menu == null)
            {
                throw new ArgumentNullException();
            }

            // Remove runs before Add, so each concentration series is hidden and then rebuilt from
            // the menu as it is now.
            this.Remove(chart);
            this.Add(chart, menu);
        }

        #endregion
    }
}
