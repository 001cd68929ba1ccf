/*
 * Copies point-marker shape and size between a dose-response data source and the chart series that
 * belong to it, in both directions. AdjustSeriesMarker pushes the stored kind names and sizes onto
 * the views of concentration-mean and well-mean series. SaveToDataSource reads them back from
 * those views, and its list overload repeats that for every data source. Kinds are stored as
 * MarkerKind names, so ToString on save and Enum.Parse on apply form a round trip.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    using System;

    using DevExpress.XtraCharts;

    using Solletra.IncuCyte.Client.Models.GraphingExporting;

    using global::System.Linq;


    /// <summary>
    ///     Manages the series marker properties.
    /// </summary>
    /// <seealso cref="GraphDomainActions" />
    public class DoseResponseSeriesMarker : DoseResponseGraphBase
    {
        #region Public Fields

        /// <summary>
        ///     The concentration marker kind key
        /// </summary>
        public const string ConcentrationMarkerKindKey = "ConcentrationMarkerKind";

        /// <summary>
        ///     The well marker kind key
        /// </summary>
        public const string WellMarkerKindKey = "WellMarkerKind";

        #endregion


        #region Public Methods and Operators

        /// <summary>
        ///     Applies the specified chart.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="dataSource">The data source.</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        public void AdjustSeriesMarker(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // A missing data source raises InvalidOperationException rather than
            // ArgumentNullException, so callers catching by type must expect both.
            if (dataSource == null)
            {
                throw new InvalidOperationException();
            }

            // Series are matched by data-source ID, so other data sources sharing the chart keep
            // their markers.
            var seriesList =
                chart.Series.OfType<Series>()
                    .Where(p => this.GetSeriesDataSourceID(p) == dataSource.DataSourceID)
                    .ToList();
            foreach (var series in seriesList)
            {
                var view = this.GetView<PointSeriesView>(series);
                // Concentration-mean series take the concentration settings and well-mean series
                // take the well settings; a series matching neither keeps its current marker.
                if (IsConcentrationMeanSeries(series))
                {
                    // Kind
                    view.PointMarkerOptions.Kind = (MarkerKind)Enum.Parse(typeof(MarkerKind), dataSource.ConcentrationMarkerKind);
                    view.PointMarkerOptions.Size = dataSource.ConcentrationMarkerSize;
                }

                // Enum.Parse is case-sensitive here: it throws ArgumentException when the stored
                // kind is not the exact name of a MarkerKind member and ArgumentNullException when
                // it is null.
                if (IsWellMeanSeries(series))
                {
                    // Kind
                    view.PointMarkerOptions.Kind = (MarkerKind)Enum.Parse(typeof(MarkerKind), dataSource.WellMarkerKind);
                    view.PointMarkerOptions.Size = dataSource.WellMarkerSize;
                }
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

            // When several series of one source are the same kind, each overwrites the previous
            // one, so the last in chart order supplies the stored value.
            var seriesList =
                chart.Series.OfType<Series>()
                    .Where(p => this.GetSeriesDataSourceID(p) == dataSource.DataSourceID)
                    .ToList();
            foreach (var series in seriesList)
            {
                var view = this.GetView<PointSeriesView>(series);
                if (IsConcentrationMeanSeries(series))
                {
                    // Kind
                    dataSource.ConcentrationMarkerKind = view.PointMarkerOptions.Kind.ToString();
                    dataSource.ConcentrationMarkerSize = view.PointMarkerOptions.Size;
                }

                if (IsWellMeanSeries(series))
                {
                    // Kind
                    dataSource.WellMarkerKind = view.PointMarkerOptions.Kind.ToString();
                    dataSource.WellMarkerSize = view.PointMarkerOptions.Size;
                }
            }
        }


        /// <summary>
        ///     Saves to data source.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="dataSourceList">The data source list.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void SaveToDataSource(ChartControl chart, System.Collections.Generic.List<DoseResponseDataSource> dataSourceList)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            // Each entry is matched to its own series. An empty list changes nothing, while a null
            // entry throws InvalidOperationException from the single-source overload.
            foreach (var p in dataSourceList)
            {
                this.SaveToDataSource(chart, p);
            }
        }

        #endregion
    }
}
