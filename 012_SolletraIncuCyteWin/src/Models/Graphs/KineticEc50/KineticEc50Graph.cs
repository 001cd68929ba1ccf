/*
 * Builds a DevExpress kinetic EC50 chart from one data source, adds series from further data
 * sources, and switches whether points with an ambiguous fit result are shown. Create sets up the
 * diagram, axes and series between BeginInitialize and EndInitialize, then adds titles, legend
 * items and scientific-notation settings. Copy adds series only for sources whose DataSourceID is
 * not already in the destination list, then reapplies the current ambiguous setting to every
 * series. That setting is kept in two places: a DataFilter on the FitModelResultType column and a
 * per-series flag read and written through KineticEc50Series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    public class KineticEc50Graph : KineticEc50GraphBase
    {
        private readonly string _placeholderSeriesName = Guid.NewGuid().ToString();

        public void Initialize(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            chart.BackColor = System.Drawing.Color.White;
            chart.FillStyle.FillMode = FillMode.Solid;
        }

        public void Create(ChartControl chart, List<KineticEc50DataSource> dataSourceList)
        {
            if (chart == null) throw new ArgumentNullException();
            if (dataSourceList == null) throw new ArgumentNullException();

            // Single throws unless the list holds exactly one data source, so Create draws one
            // source only.
            var dataSource = dataSourceList.Single();

            try
            {
                // The finally block calls EndInitialize even when axis or series setup throws, so
                // BeginInitialize is always matched.
                new GraphDiagram().BeginInitialize(chart);
                new GraphDiagram().Initialize(chart);
                new KineticEc50Axes().Initialize(chart, dataSource);
                new KineticEc50Series().Add(chart, dataSource);
            }
            finally
            {
                new GraphDiagram().EndInitialize(chart);
            }

            new KineticEc50Series().SaveMarkerToDataSource(chart);

            new KineticEc50Titles().Add(chart, dataSource);

            // The ambiguous legend item takes its colour from the first line series, so the legend
            // must be built after the series are added above.
            new KineticEc50Legend().Initialize(chart);
            new KineticEc50Legend().ShowAmbiguousItem(chart);
            new KineticEc50Legend().ShowNonConvergentItem(chart);

            new KineticEc50AxisScientificNotation().Initialize(chart, dataSource);
            new KineticEc50AxisScientificNotation().SaveToAxis(chart, dataSource);
            new KineticEc50AxisScientificNotation().SaveToTag(chart, dataSource);
        }

        public void Copy(ChartControl chart, List<KineticEc50DataSource> srcDataSourceList, List<KineticEc50DataSource> destDataSourceList)
        {
            if (chart == null) throw new ArgumentNullException();
            if (srcDataSourceList == null) throw new ArgumentNullException();
            if (destDataSourceList == null) throw new ArgumentNullException();

            // Only sources with a new ID are added: with a source list {A, B} and a destination
            // list {A}, only B gets a series.
            var destGraphGuids = destDataSourceList.Select(f => f.DataSourceID).ToList();

            var dataSources =
                (from f in srcDataSourceList
                where !(destGraphGuids.Contains(f.DataSourceID))
                select f).ToList();

            // This is read before the new series are added, so it reflects the existing series;
            // the loop below then applies it to every series.
            var showAmbiguousPoints = IsShowAmbiguousPoints(chart);
            
            foreach (var ds in dataSources)
            {
                destDataSourceList.Add(ds);

                new KineticEc50Series().Add(chart, ds);
                new KineticEc50Series().AdjustColor(chart, ds);
                new KineticEc50Series().AdjustMarker(chart, ds);

                new KineticEc50AxisScientificNotation().SaveToTag(chart, ds);
            }

            if (showAmbiguousPoints)
            {
                ShowAmbiguousDataPoints(chart);
            }
            else
            {
                HideAmbiguousDataPoints(chart);
            }
        }

        public bool IsShowAmbiguousPoints(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            // This is true if any series has the flag set, and false for a chart with no series.
            return 
                chart.Series
                .OfType<Series>()
                .Select(f => new KineticEc50Series().RetrieveShowAmbiguousPoints(f))
                .Any(p => p);
        }

        public void ShowAmbiguousDataPoints(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            foreach (Series s in chart.Series)
            {
                // This matches on column name and value only, whatever the Condition, so it
                // removes the filter that HideAmbiguousDataPoints adds.
                var filters =
                    from f in s.DataFilters.OfType<DataFilter>()
                    where f.ColumnName == "FitModelResultType"
                    where (int) f.Value == (int) IncuCyte.Client.Models.GraphingExporting.DoseResponseDataSource.FitModelResultType.Ambiguous
                    select f;

                // ToList copies the matches first, so the query is not enumerating DataFilters
                // while items are removed.
                filters.ToList().ForEach(s.DataFilters.Remove);

                new KineticEc50Series().UpdateShowAmbiguousPoints(s, true);
            }
        }

        public void HideAmbiguousDataPoints(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            // One filter instance is shared by all series; NotEqual keeps every point whose result
            // type is not Ambiguous, and the value is an int to match the cast in
            // ShowAmbiguousDataPoints.
            var dataFilter =
                new DataFilter
                {
                    ColumnName = "FitModelResultType",
                    DataType = typeof(IncuCyte.Client.Models.GraphingExporting.DoseResponseDataSource.FitModelResultType),
                    Condition = DataFilterCondition.NotEqual,
                    Value = (int)IncuCyte.Client.Models.GraphingExporting.DoseResponseDataSource.FitModelResultType.Ambiguous
                };

            foreach (Series s in chart.Series)
            {
                // Each call adds another filter to every series; ShowAmbiguousDataPoints removes
                // all matching filters, however many there are.
                s.DataFilters.Add(dataFilter);
                new KineticEc50Series().UpdateShowAmbiguousPoints(s, false);
            }
        }
    }
}
