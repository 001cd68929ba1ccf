/*
 * Keeps a data source's synchronise-colours flag on its chart series as a JSON Tag and reads it
 * back. SaveToTag writes the flag to every series of the source. SaveToDataSource parses each
 * series Tag and stores the flag on the source, and its list overload does this per source.
 * SaveToTag must have run on a series before SaveToDataSource reads it, because reading needs a
 * JSON string containing the key.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    using System;
    using System.Collections.Generic;

    using DevExpress.XtraCharts;

    using Solletra.IncuCyte.Client.Models.GraphingExporting;

    using global::System.Linq;

    using Newtonsoft.Json;

    /// <summary>
    ///     Manages the series marker properties.
    /// </summary>
    /// <seealso cref="GraphDomainActions" />
    public class DoseResponseSeriesSynchronizeColors : DoseResponseGraphBase
    {
        #region Public Fields


        /// <summary>
        ///     The synchronize colors key
        /// </summary>
        public const string SynchronizeColorsKey = "SynchronizeColors";

        #endregion


        #region Public Methods and Operators

        /// <summary>
        ///     Saves to tag.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="dataSource">The data source.</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        public void SaveToTag(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // A null data source throws InvalidOperationException, not ArgumentNullException.
            if (dataSource == null)
            {
                throw new InvalidOperationException();
            }

            // Get series
            var seriesList = chart.Series.OfType<Series>().Where(p => this.GetSeriesDataSourceID(p) == dataSource.DataSourceID).ToList();
            // Each series gets the same one-key object, serialised for example as
            // {"SynchronizeColors":true}. This replaces the whole Tag, so any other keys
            // previously stored there are dropped.
            foreach (var series in seriesList)
            {
                // Apply 
                var tagInfo = new Dictionary<string, object>
                                               {
                                                   { SynchronizeColorsKey, dataSource.SynchronizeColors }
                                               };
                series.Tag = JsonConvert.SerializeObject(tagInfo);
            }
        }

        /// <summary>
        ///     Saves to data source.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="dataSource">The data source.</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        public void SaveToDataSource(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new InvalidOperationException();
            }

            // Get series
            var seriesList = chart.Series.OfType<Series>().Where(p => GetSeriesDataSourceID(p) == dataSource.DataSourceID).ToList();
            // Every series of the source is read in chart order and each assignment overwrites the
            // last, so the final series' flag wins; with no matching series the flag is left
            // unchanged.
            foreach (var series in seriesList)
            {
                var view = this.GetView<PointSeriesView>(series);
                // A Tag that is not a JSON string holding the key makes this step throw.
                var tagInfo = JsonConvert.DeserializeObject<Dictionary<string, object>>(series.Tag as string);
                // The cast to bool relies on Json.NET reading a JSON true or false into object as
                // a boxed bool.
                dataSource.SynchronizeColors = (bool)tagInfo[SynchronizeColorsKey];
            }
        }

        /// <summary>
        ///     Saves to data source.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="dataSourceList">The data source list.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void SaveToDataSource(ChartControl chart, List<DoseResponseDataSource> dataSourceList)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            // Each data source is read from its own series only.
            foreach (var p in dataSourceList)
            {
                this.SaveToDataSource(chart, p);
            }
        }

        #endregion
    }
}
