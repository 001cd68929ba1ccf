/*
 * Decides whether kinetic EC50 graphs label the Y axis in scientific notation, and keeps that one
 * flag in step across three places: the data source's ScientificNotationAxisY property, a tag
 * property on each Y axis, and the axis label text pattern. Initialize works the flag out from the
 * EC50 values in the chart's series tables, then writes it to the axis tag and the data source.
 * SaveToAxis and SaveToTag copy the data source flag onto the Y axes of series whose data source
 * ID matches. SaveToDataSource goes the other way and reads the tags from every Y axis of the
 * diagram back into the data sources.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    using DevExpress.XtraCharts;
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class KineticEc50AxisScientificNotation : KineticEc50GraphBase
    {
        /// <summary>
        /// Key under which the flag is stored in an axis's tag property map.
        /// </summary>
        public const string IsScientificNotation = "IsScientificNotation";
        /// <summary>
        /// Mantissa with up to four decimals plus a signed exponent, e.g. 0.000012345 shows as
        /// 1.2345E-5 and 12345 as 1.2345E+4.
        /// </summary>
        public const string AxisScientificNotationPatternY = "{V:0.####E+0}";
        /// <summary>
        /// Plain decimal with up to nine fractional digits and trailing zeros dropped, e.g. 2.5
        /// shows as 2.5.
        /// </summary>
        public const string AxisNonScientificNotationPatternY = "{V:0.#########}";
        public void Initialize(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            // Takes the DataTable bound to each series; series bound to any other kind of source
            // are dropped by OfType.
            List<DataTable> dataSourceList = chart.Series.OfType<Series>().Select(s => s.DataSource).OfType<DataTable>().ToList();
            List<double> ec50List = new List<double>();
            foreach (DataTable dt in dataSourceList)
            {
                // Rows whose EC50 is DBNull are skipped, so Field<double> never sees a null.
                List<double> ec50X = dt.AsEnumerable().Where(row => row["EC50"] != DBNull.Value).Select(row => row.Field<double>("EC50")).ToList();
                ec50List.AddRange(ec50X);
            }

            // A single EC50 value that needs scientific notation switches the whole axis; values
            // are narrowed to float before the test. No values at all gives false.
            bool scientificNotation = ec50List.Any(f => SnMath.ShouldDisplayScientificNotation((float)f));
            AxisYBase axisY = GetAxisY(chart);
            // The tag property map is created on the axis before the flag is written into it.
            this.CreateTagPropertyMap(axisY);
            this.UpdateIsScientificNotation(axisY, scientificNotation);
            dataSource.ScientificNotationAxisY = scientificNotation;
        }

        public void SaveToAxis(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new InvalidOperationException();
            }

            // Only series whose data source ID equals this data source's are used, and their line
            // views' Y axes are collected without Distinct, so an axis shared by several matching
            // series gets the same pattern more than once.
            List<AxisYBase> axisYList = chart.Series.OfType<Series>().Where(p => this.GetSeriesDataSourceID(p) == dataSource.DataSourceID).Select(f => this.GetView<LineSeriesView>(f).AxisY).ToList();
            foreach (AxisYBase axisY in axisYList)
            {
                if (dataSource.ScientificNotationAxisY)
                {
                    axisY.Label.TextPattern = AxisScientificNotationPatternY;
                }
                else
                {
                    axisY.Label.TextPattern = AxisNonScientificNotationPatternY;
                }
            }
        }

        public void SaveToTag(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new InvalidOperationException();
            }

            List<AxisYBase> axisYList = chart.Series.OfType<Series>().Where(p => this.GetSeriesDataSourceID(p) == dataSource.DataSourceID).Select(f => this.GetView<LineSeriesView>(f).AxisY).ToList();
            foreach (AxisYBase axisY in axisYList)
            {
                this.UpdateIsScientificNotation(axisY, dataSource.ScientificNotationAxisY);
            }
        }

        public void SaveToDataSource(ChartControl chart, List<KineticEc50DataSource> dataSourceList)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            XYDiagram diagram = this.GetDiagram<XYDiagram>(chart);
            // If any axis is flagged, every data source becomes scientific, e.g. axes flagged
            // false and true set all data sources to true.
            bool isScientific = this.GetAllAxisY(diagram).Any(p => this.RetrieveIsScientificNotation(p));
            foreach (KineticEc50DataSource dataSource in dataSourceList)
            {
                dataSource.ScientificNotationAxisY = isScientific;
            }
        }

        public bool RetrieveIsScientificNotation(AxisYBase axisY)
        {
            if (axisY == null)
            {
                throw new ArgumentNullException();
            }

            return this.GetTagPropertyValue<bool>(axisY, IsScientificNotation);
        }

        public void UpdateIsScientificNotation(AxisYBase axisY, bool value)
        {
            if (axisY == null)
            {
                throw new ArgumentNullException();
            }

            this.SetTagPropertyValue(axisY, IsScientificNotation, value);
        }
    }
}
