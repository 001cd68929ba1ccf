/*
 * Sets up the chart legend and manages two custom legend items, each identified by its Name: an
 * ambiguous-EC50 item with a drawn marker, and a text-only note that non-convergent fits are
 * filtered out. Each Show method adds an item. Each Hide method removes every item with that name
 * and disposes its marker image. Each Refresh runs Hide and then Show, so one item remains. The
 * ambiguous marker is drawn on a small bitmap in the colour of the first line series, so a Refresh
 * picks up a changed series colour.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;

using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    public class KineticEc50Legend : KineticEc50GraphBase
    {
        private const string Ambiguous = "Ambiguous";
        private const string NonConvergent = "NonConvergent";

        /// <summary>
        /// Each legend object creates its own font, and Initialize hands it to the chart legend.
        /// </summary>
        private readonly System.Drawing.Font LegendFont = new System.Drawing.Font("Arial", 8);

        public void Initialize(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            chart.Legend.BackColor = System.Drawing.Color.White;
            chart.Legend.Font = LegendFont;
            chart.Legend.ItemVisibilityMode = LegendItemVisibilityMode.OnlyVisibleItems;
            chart.Legend.TextColor = System.Drawing.Color.Black;
            // With no checkboxes the user cannot switch series on or off from the legend.
            chart.Legend.UseCheckBoxes = false;
            chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        }

        public void ShowAmbiguousItem(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            // First throws InvalidOperationException if no series uses a LineSeriesView. When
            // series have different colours, only the first line series sets the marker colour.
            var lineColor = 
                chart.Series
                .OfType<Series>()
                .Select(f => f.View)
                .OfType<LineSeriesView>()
                .Select(f => f.Color)
                .First();

            // Name is the key that HideAmbiguousItem searches for; Text is what the user sees.
            var legendItem = new CustomLegendItem
            {
                MarkerImage = { Image = CreateAmbiguousMarker(lineColor) },
                Name = Ambiguous,
                Text = "Ambiguous EC50"
            };

            chart.Legend.CustomItems.Add(legendItem);
        }

        public void HideAmbiguousItem(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            // ToList takes a snapshot so items can be removed from CustomItems during the loop,
            // and duplicates left by repeated Show calls are all removed.
            foreach (var item in chart.Legend.CustomItems.OfType<CustomLegendItem>().Where(p => p.Name == Ambiguous).ToList())
            {
                chart.Legend.CustomItems.Remove(item);
                // The marker bitmap created by CreateAmbiguousMarker is released here, once the
                // item leaves the legend.
                item.MarkerImage.Dispose();
            }
        }

        public void RefreshAmbiguousItem(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            // Hiding first keeps a single ambiguous item, rebuilt with the current line colour.
            HideAmbiguousItem(chart);
            ShowAmbiguousItem(chart);
        }

        public void ShowNonConvergentItem(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            // The item shows text only, and Environment.NewLine splits it over two lines.
            var legendItem = new CustomLegendItem
            {
                MarkerVisible = false,
                Name = NonConvergent,
                Text = "Non-convergent EC50" + Environment.NewLine + "(filtered out)"
            };

            chart.Legend.CustomItems.Add(legendItem);
        }

        public void HideNonConvergentItem(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            foreach (var item in chart.Legend.CustomItems.OfType<CustomLegendItem>().Where(p => p.Name == NonConvergent).ToList())
            {
                chart.Legend.CustomItems.Remove(item);
                item.MarkerImage.Dispose();
            }
        }

        public void RefreshNonConvergentItem(ChartControl chart)
        {
            if (chart == null) throw new ArgumentNullException();

            HideNonConvergentItem(chart);
            ShowNonConvergentItem(chart);
        }

        private System.Drawing.Bitmap CreateAmbiguousMarker(System.Drawing.Color color)
        {
            // The caller owns the returned bitmap; HideAmbiguousItem disposes it through the
            // legend item's MarkerImage.
            var bitmap = new System.Drawing.Bitmap(20, 16);

            using (var gfx = System.Drawing.Graphics.FromImage(bitmap))
            {
                gfx.SmoothingMode = SmoothingMode.AntiAlias;

                // Thirteen points give twelve segments, and the last point repeats the first at
                // (8, 2), so DrawLines draws a closed outline. All points lie inside the 20 by 16
                // bitmap: x runs from 5 to 15 and y from 2 to 12.
                var points = new[]
                {
                    new System.Drawing.PointF { X = 8, Y = 2 },
                    new System.Drawing.PointF { X = 5, Y = 5 },
                    new System.Drawing.PointF { X = 8, Y = 7 },
                    new System.Drawing.PointF { X = 5, Y = 9 },
                    new System.Drawing.PointF { X = 8, Y = 12 },
                    new System.Drawing.PointF { X = 10, Y = 9 },
                    new System.Drawing.PointF { X = 12, Y = 12 },
                    new System.Drawing.PointF { X = 15, Y = 9 },
                    new System.Drawing.PointF { X = 12, Y = 7 },
                    new System.Drawing.PointF { X = 15, Y = 5 },
                    new System.Drawing.PointF { X = 12, Y = 2 },
                    new System.Drawing.PointF { X = 10, Y = 5 },
                    new System.Drawing.PointF { X = 8, Y = 2 },
                };

                // Despite its name this is a one-pixel Pen in the series colour, and it is
                // disposed once the lines are drawn.
                using (var brush = new System.Drawing.Pen(color))
                {
                    gfx.DrawLines(brush, points);
                }
            }

            // The Graphics object is already disposed here, so the drawing is complete on the
            // bitmap that is returned.
            return bitmap;
        }
    }
}
