using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Solletra.IncuCyte.Win.Models.Graphs
{
    /// <summary>
    /// Supports the ability to manage a graph's diagram.
    /// </summary>
    public class GraphDiagram : GraphBase
    {
        //constants

        private const string Placeholder = "Placeholder";

        //methods

        /// <summary>
        /// Performs startup initialization on the diagram.
        /// </summary>
        /// <param name="chart"></param>
        public void BeginInitialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // A temporary series gives the chart something to plot, so an XY diagram exists for
            // GetDiagram and Initialize before real series are added.
            Series series = new Series(Placeholder, ViewType.Line);
            chart.Series.Add(series);
        }

        /// <summary>
        /// Performs initialization on the diagram.
        /// </summary>
        /// <param name="chart"></param>
		public void Initialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            var diagram = GetDiagram<XYDiagram>(chart);

            new DiagramBuilder<XYDiagram>()
                .WithDiagram(diagram)
                .UsingColor(chart.BackColor)
                .UsingFillMode(chart.FillStyle.FillMode)
                .Build();
        }


        /// <summary>
        /// Performs shutdown initialization on the diagram.
        /// </summary>
        /// <param name="chart"></param>
        public void EndInitialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Single throws if the placeholder is missing or was added twice, so BeginInitialize
            // and EndInitialize must be called exactly once each, as a pair.
            Series series = chart.Series.OfType<Series>().Where(s => s.Name == Placeholder).Single();
            chart.Series.Remove(series);
        }

        /// <summary>
        /// Verifies that the chart already has the placeholder series.
        /// </summary>
        public bool HasPlaceholder(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Callers can check this before BeginInitialize to avoid adding a second placeholder,
            // which would make EndInitialize throw.
            return chart.Series.Where(p => p.Name == Placeholder).Any();
        }
    }
}
