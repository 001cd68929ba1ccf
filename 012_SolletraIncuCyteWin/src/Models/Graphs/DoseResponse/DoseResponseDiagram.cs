/*
 * Sets up the chart's XY diagram in three steps that must run in order. BeginInitialize adds a
 * temporary line series named Placeholder. Initialize styles the XY diagram with the chart's back
 * color and fill mode. EndInitialize removes the placeholder again.
 */
using System;
using System.Linq;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Win.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseDiagram : DoseResponseGraphBase
    {
        private const string Placeholder = "Placeholder";

        public void BeginInitialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            AddPlaceholderSeries(chart);
        }

        public void Initialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            InitializeDiagram(chart);
        }

        public void EndInitialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            RemovePlaceholderSeries(chart);
        }

        private void AddPlaceholderSeries(ChartControl chart)
        {
            var placeholderSeries = new Series(Placeholder, ViewType.Line);
            chart.Series.Add(placeholderSeries);
        }

        private void RemovePlaceholderSeries(ChartControl chart)
        {
            // Single throws unless exactly one series is named Placeholder, so EndInitialize
            // without a prior BeginInitialize, or after two BeginInitialize calls, fails here.
            var placeholderSeries = chart.Series.OfType<Series>().Where(s => s.Name == Placeholder).Single();
            chart.Series.Remove(placeholderSeries);
        }

        private void InitializeDiagram(ChartControl chart)
        {
            var diagram = GetDiagram<XYDiagram>(chart);

            // Diagram colors are copied from the chart, so the chart's BackColor and FillStyle
            // must be set before this call.
            new DiagramBuilder<XYDiagram>()
                .WithDiagram(diagram)
                .UsingColor(chart.BackColor)
                .UsingFillMode(chart.FillStyle.FillMode)
                .Build();
        }
    }
}
