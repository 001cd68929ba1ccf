/*
 * Builds a dose-response chart from a single data source and merges more data sources into an
 * existing chart. Create sets up the diagram, axes and series inside a begin/end initialization
 * bracket. It then adds titles and legend items and stores notation, marker and color settings.
 * Copy is the merge path used when another graph is dropped: each new source is appended to the
 * destination list and given its own secondary Y axis and series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseGraph : DoseResponseGraphBase
    {
        public void Initialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Only the chart background is set here; series, axes and diagram are left to Create.
            chart.BackColor = Color.White;
            chart.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
        }

        public void Create(ChartControl chart, List<DoseResponseDataSource> dataSourceList)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            // Single throws unless the list holds exactly one data source, so Create serves only a
            // fresh one-source chart.
            var dataSource = dataSourceList.Single();

            try
            {
                new GraphDiagram().BeginInitialize(chart);
                new GraphDiagram().Initialize(chart);
                new DoseResponseAxes().Initialize(chart, dataSource);
                new DoseResponseSeries().Add(chart, dataSource);
            }
            finally
            {
                // Runs even when axis or series setup throws, so the placeholder step is never
                // left open.
                new GraphDiagram().EndInitialize(chart);
            }

            new DoseResponseTitles().Add(chart, dataSource);
            new DoseResponseLegendItems().Initialize(chart);
            new DoseResponseLegendItems().Add(chart, dataSource);
            new DoseResponseAxisScientificNotation().Initialize(chart, dataSource);
            new DoseResponseAxisScientificNotation().SaveToTag(chart, dataSource);
            new DoseResponseSeriesMarker().SaveToDataSource(chart, dataSource);
            new DoseResponseSeriesSynchronizeColors().SaveToTag(chart, dataSource);
        }

        public void Copy(ChartControl chart, List<DoseResponseDataSource> srcDataSourceList, List<DoseResponseDataSource> destDataSourceList)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (srcDataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            if (destDataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            var destGraphGuids = destDataSourceList
                .Select(f => f.DataSourceID)
                .ToList();

            // ToList materializes the filter before the loop adds to destDataSourceList.
            // destGraphGuids is not updated inside the loop, so two source entries sharing an ID
            // are both added.
            foreach (var dataSource in srcDataSourceList.Where(f => !destGraphGuids.Contains(f.DataSourceID)).ToList())
            {
                destDataSourceList.Add(dataSource);

                new DoseResponseAxes().CreateSecondaryAxisY(chart, dataSource);
                new DoseResponseSeries().Add(chart, dataSource);
                new DoseResponseSeries().AdjustSeriesColor(chart, dataSource);
                new DoseResponseSeriesMarker().AdjustSeriesMarker(chart, dataSource);
                new DoseResponseSeriesSynchronizeColors().SaveToTag(chart, dataSource);
                new DoseResponseAxisScientificNotation().SaveToTag(chart, dataSource);

                // After each merged source, constant lines are hidden, legend items removed and
                // the combined X axis title reset; these steps repeat for every added source.
                new DoseResponseSeries().HideAllConstantLines(chart);
                new DoseResponseLegendItems().Remove(chart);

                new DoseResponseAxes().SetCombinedAxisTitleX(chart, dataSource);
            }
        }
    }
}
