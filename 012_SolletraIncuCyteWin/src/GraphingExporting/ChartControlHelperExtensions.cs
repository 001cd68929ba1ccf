namespace Solletra.IncuCyte.Win.GraphingExporting
{
    using System;
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using DevExpress.XtraCharts;

    /// <summary>
    /// WinForms specific helper methods for the graphing control.
    /// </summary>
    public static class ChartControlHelperExtensions
    {
        /// <summary>
        /// Gets the range information for the charting control, in terms of it's visual
        /// visible range and whole range.
        /// </summary>
        /// <param name="chart">The chart we are interested in the Ranges for.</param>
        /// <returns>The graph ranges contained in the chart.</returns>
        public static GraphRanges GetChartRanges(this ChartControl chart)
        {
            // A null chart, or a diagram that is missing or of another type, gives null rather
            // than throwing.
            if (chart == null)
            {
                return null;
            }
            var axes = GetAxes(chart);
            if (axes == null)
            {
                return null;
            }
            var x = axes.Item1;
            var y = axes.Item2;
            // Visible ranges hold the current zoomed view; whole ranges hold the full unzoomed
            // extent.
            GraphRangeData visibleX = new GraphRangeData
            {
                Auto = x.VisualRange.Auto,
                Max = x.VisualRange.MaxValue,
                Min = x.VisualRange.MinValue
            };
            GraphRangeData visibleY = new GraphRangeData
            {
                Auto = y.VisualRange.Auto,
                Max = y.VisualRange.MaxValue,
                Min = y.VisualRange.MinValue
            };
            GraphRangeData unzoomedX = new GraphRangeData
            {
                Auto = x.WholeRange.Auto,
                Max = x.WholeRange.MaxValue,
                Min = x.WholeRange.MinValue
            };
            GraphRangeData unzoomedY = new GraphRangeData
            {
                Auto = y.WholeRange.Auto,
                Max = y.WholeRange.MaxValue,
                Min = y.WholeRange.MinValue
            };
            return new GraphRanges(visibleX, visibleY, unzoomedX, unzoomedY);
        }

        /// <summary>
        /// Sets the range information for the charting control, in terms of it's visual
        /// visible range and whole range.
        /// </summary>
        /// <param name="chart">The chart we are interested in the Ranges for.</param>
        /// <param name="ranges">The graph ranges to be set for the chart.</param>
        /// <returns>True if the ranges were loaded successfully.
        /// False if the ranges did not load successfully.</returns>
        public static bool SetChartRanges(this ChartControl chart, GraphRanges ranges)
        {
            // Returns false without changing anything when the chart, ranges or a usable diagram
            // is missing.
            if (ranges == null || chart == null)
            {
                return false;
            }
            var axes = GetAxes(chart);
            if (axes == null)
            {
                return false;
            }

            var x = axes.Item1;
            var y = axes.Item2;
            // The whole range is set before the visual range on each axis, so the visual range is
            // applied against the restored extent.
            x.WholeRange.SetMinMaxValues(ranges.WholeRangeX.Min, ranges.WholeRangeX.Max);
            // Auto is set after the explicit limits; a restored true Auto flag can then hand the
            // range back to automatic calculation.
            x.WholeRange.Auto = ranges.WholeRangeX.Auto;
            x.VisualRange.SetMinMaxValues(ranges.VisualRangeX.Min, ranges.VisualRangeX.Max);
            x.VisualRange.Auto = ranges.VisualRangeX.Auto;
            y.WholeRange.SetMinMaxValues(ranges.WholeRangeY.Min, ranges.WholeRangeY.Max);
            y.WholeRange.Auto = ranges.WholeRangeY.Auto;
            y.VisualRange.SetMinMaxValues(ranges.VisualRangeY.Min, ranges.VisualRangeY.Max);
            y.VisualRange.Auto = ranges.VisualRangeY.Auto;

            return true;
        }

        /// <summary>
        /// Returns X and Y axes for XY and swift plot diagrams; other diagram types are traced and
        /// give null.
        /// </summary>
        private static Tuple<Axis2D, Axis2D> GetAxes(ChartControl chart)
        {
            if (chart.Diagram == null)
            {
                return null;
            }
            Axis2D x;
            Axis2D y;
            /// We should have identical behavior with our handling of graph
            /// controls, so we check if the charting control is an XY diagram
            /// or a swift plot diagram.
            if (chart.Diagram is XYDiagram)
            {
                XYDiagram diagram = (chart.Diagram as XYDiagram);
                x = diagram.AxisX;
                y = diagram.AxisY;
            }
            else if (chart.Diagram is SwiftPlotDiagram)
            {
                SwiftPlotDiagram diagram = (chart.Diagram as
                    SwiftPlotDiagram);
                x = diagram.AxisX;
                y = diagram.AxisY;
            }
            else
            {
                Solletra.SnTrace.WriteLineUnexpectedCase("GetAxes is not supported for chart diagrams of type {0}", chart.Diagram.GetType().Name);
                return null;
            }
            return Tuple.Create(x, y);
        }
    }
}
