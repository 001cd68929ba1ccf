using System;
using DevExpress.XtraCharts;

namespace Solletra.IncuCyte.Win.Models.Graphs
{
    public abstract partial class GraphBase
    {
        /// <summary>The chart's diagram as the given kind; throws when the chart has another.</summary>
        public T GetDiagram<T>(ChartControl chart) where T : Diagram
        {
            if (chart == null) throw new ArgumentNullException(nameof(chart));
            return chart.Diagram as T ?? throw new InvalidOperationException("The chart has no " + typeof(T).Name + ".");
        }

        /// <summary>The series' view as the given kind; null when the series has another (a dose-response fit line among its point series).</summary>
        public T GetView<T>(Series series) where T : SeriesViewBase
        {
            if (series == null) throw new ArgumentNullException(nameof(series));
            return series.View as T;
        }
    }
}
