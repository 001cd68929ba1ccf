/*
 * Turns cell traces into DevExpress SwiftPlot series that a chart can display, one series per
 * trace. Each trace point becomes a chart point whose argument is elapsed seconds. The caller
 * passes in two lists that collect every point and series created, and ClearSeriesData later
 * disposes of everything in those same lists.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.GraphingExporting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.XtraCharts;
    using Solletra;

    public static class CellTraceGraphHelper
    {
        /// <summary>
        /// Each new series is appended to both the returned list and the caller's seriesList, and
        /// its points are appended to pointsList. The name comes from the series' position in the
        /// shared seriesList, so numbering continues across calls: with two series already held,
        /// the first new one is "Series 3".
        /// </summary>
        public static List<Series> CreateCellTraceSeries(List<CellTrace> cellTraces, List<SeriesPoint> pointsList, List<Series> seriesList)
        {
            SnAssert.NotNull(cellTraces, pointsList, seriesList);

            List<Series> output = new List<Series>();
            foreach (var trace in cellTraces)
            {
                var newSeriesPoints = CreateSeriesPoints(trace);
                var newSeries = CreateSeries(newSeriesPoints);
                output.Add(newSeries);
                pointsList.AddRange(newSeriesPoints);
                seriesList.Add(newSeries);

                int idx = seriesList.IndexOf(newSeries);
                newSeries.Name = $"Series {(idx+1)}";
            }
            return output;
        }

        static SeriesPoint[] CreateSeriesPoints(CellTrace trace)
        {
            // Each series point gets one value, so the argument is the trace point's
            // ElapsedSeconds and the value is its Value.
            return trace.Points.Select(f => new SeriesPoint(f.ElapsedSeconds, new double[] { f.Value })).ToArray();
        }

        static Series CreateSeries(SeriesPoint[] points)
        {
            var output = new Series("", ViewType.SwiftPlot);
            output.ArgumentScaleType = ScaleType.Numerical;
            output.Points.AddRange(points);
            output.ShowInLegend = false;

            return output;
        }

        /// <summary>
        /// Disposes and empties both shared lists, then forces a collection and waits for pending
        /// finalizers.
        /// </summary>
        public static void ClearSeriesData(List<SeriesPoint> pointsList, List<Series> seriesList)
        {
            foreach(var point in pointsList)
            {
                point.Dispose();
            }
            pointsList.Clear();
            foreach(var series in seriesList)
            {
                series.Dispose();
            }
            seriesList.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
