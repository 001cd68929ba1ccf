namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    using System;
    using System.Collections.Generic;

    using DevExpress.XtraCharts;

    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using Solletra.IncuCyte.Win.Properties;

    using global::System.Data;
    using global::System.Linq;

    using Newtonsoft.Json;

    /// <summary>
    ///     Manages the scientific notation setting for the axis.
    /// </summary>
    /// <seealso cref="GraphDomainActions" />
    public class DoseResponseAxisScientificNotation : DoseResponseGraphBase
    {
        #region Public Fields

        /// <summary>
        ///     The scientific notation key
        /// </summary>
        public const string ScientificNotationKey = "UseScientificNotation";

        /// <summary>
        ///     The axis pattern
        /// </summary>
        public const string AxisScientificNotationPatternY = "{V:0.####E+0}";


        /// <summary>
        ///     The axis pattern
        /// </summary>
        public const string AxisNonScientificNotationPatternY = "{V:0.#########}";

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Initializes the specified chart.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="dataSource">The data source.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void Initialize(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            // Get diagram
            var diagram = this.GetDiagram<XYDiagram>(chart);

            // Only concentration-mean and well-mean series feed the decision; any other series on
            // the chart is ignored, so an empty list means no series of either kind was found.
            var series = chart.Series.OfType<Series>().ToList();
            var values = new List<double>();
            foreach (var p in series)
            {
                // Each matching series must have a DataTable as its data source with a non-null
                // double "Mean" column; otherwise the cast or the Field call throws.
                if (IsConcentrationMeanSeries(p))
                {
                    // Add values from series
                    var f1 = (p.DataSource as DataTable).AsEnumerable().Select(row => row.Field<double>("Mean")).ToList();
                    values.AddRange(f1);
                }
                else if (IsWellMeanSeries(p))
                {
                    // Add values from series
                    var f2 = (p.DataSource as DataTable).AsEnumerable().Select(row => row.Field<double>("Mean")).ToList();
                    values.AddRange(f2);
                }
            }

            // Get default axis setting
            var scientificNotationAxisY = values.Any(f => Solletra.SnMath.ShouldDisplayScientificNotation((float)f));

            // Apply
            var tagInfo = new Dictionary<string, object>
                              {
                                  { ScientificNotationKey, scientificNotationAxisY }
                              };
            // The flag is stored as JSON in the axis Tag so it can later be read back per axis;
            // the key must match ScientificNotationKey for the readers to find it.
            GetAxisY(chart).Tag = JsonConvert.SerializeObject(tagInfo);

            // Adjust
            dataSource.ScientificNotationAxisY = scientificNotationAxisY;
        }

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

            if (dataSource == null)
            {
                throw new InvalidOperationException();
            }

            // Only axes used by series of this data source are touched, so other data sources
            // sharing the chart keep their own format. A series whose view is not an XY view
            // yields a null axis here.
            var axisList = chart.Series.OfType<Series>().Where(p => this.GetSeriesDataSourceID(p) == dataSource.DataSourceID).Select(p => (p.View as XYDiagramSeriesViewBase).AxisY).ToList();
            foreach (var axis in axisList)
            {
                // A null pattern drops back to the chart's default label format rather than the
                // non-scientific pattern declared above.
                if (dataSource.ScientificNotationAxisY)
                {
                    // Apply pattern
                    axis.Label.TextPattern = AxisScientificNotationPatternY;
                }
                else
                {
                    // Remove
                    axis.Label.TextPattern = null;
                }

                // The Tag is rewritten after the pattern so the stored flag always matches the
                // label just applied.
                var tagInfo = new Dictionary<string, object>
                                  {
                                      { ScientificNotationKey, dataSource.ScientificNotationAxisY }
                                  };
                axis.Tag = JsonConvert.SerializeObject(tagInfo);
            }
        }

        /// <summary>
        ///     Saves to data source.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="dataSource">The data source.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void SaveToDataSource(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            // Get diagram
            var diagram = this.GetDiagram<XYDiagram>(chart);

            // Starts true so the result is the logical AND of all series of this data source: one
            // series without scientific notation turns it off. No such series leaves it true.
            var seriesScientificNotation = true;

            // Save from axis
            foreach (var axisY in this.GetAllAxisY(diagram))
            {
                // Series of this data source are grouped by the axis they plot against; every one of
                // them must carry a JSON Tag with the key, or deserialising or the indexer throws.
                var seriesList = chart.Series.OfType<Series>().Where(p => this.GetSeriesDataSourceID(p) == dataSource.DataSourceID && (p.View as XYDiagramSeriesViewBase).AxisY == axisY).ToList();
                foreach (var p in seriesList)
                {
                    // Get config
                    var tagInfo = JsonConvert.DeserializeObject<Dictionary<string, object>>((this.GetView<PointSeriesView>(p).AxisY.Tag as string));
                    seriesScientificNotation &= (bool)tagInfo[ScientificNotationKey];
                }

            }

            // The data source takes the combined value of all its axes.
            dataSource.ScientificNotationAxisY = seriesScientificNotation;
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

            // Each entry is read from its own series only.
            foreach (var p in dataSourceList)
            {
                this.SaveToDataSource(chart, p);
            }
        }

        /// <summary>
        ///     Retrieves the scientific notation flag.
        /// </summary>
        /// <param name="axisY">The axis y.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        public bool RetrieveIsScientificNotation(AxisYBase axisY)
        {
            if (axisY == null)
            {
                throw new ArgumentNullException();
            }

            // Get value
            return this.GetTagPropertyValue<bool>(axisY, ScientificNotationKey);
        }

        /// <summary>
        ///     Updates the scientific notation flag.
        /// </summary>
        /// <param name="axisY">The axis y.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void UpdateIsScientificNotation(AxisYBase axisY, bool value)
        {
            if (axisY == null)
            {
                throw new ArgumentNullException();
            }

            this.SetTagPropertyValue<bool>(axisY, ScientificNotationKey, value);
        }

        #endregion
    }
}
