using System.Collections.Generic;
using System.Data;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// What the user changed on a graph: the chart layout, legend titles, series data, palette
    /// and axis ranges; saved and restored with the graph.
    /// </summary>
    public class GraphCustomizationData
    {
        public GraphCustomizationData()
        {
        }

        public GraphCustomizationData(byte[] chartLayout, List<string> legendTitles, DataTable[] seriesData, string paletteName, GraphRanges ranges)
        {
            ChartLayout = chartLayout;
            LegendTitles = legendTitles;
            SeriesData = seriesData;
            PaletteName = paletteName;
            Ranges = ranges;
        }

        public byte[] ChartLayout { get; set; }

        public List<string> LegendTitles { get; set; }

        public DataTable[] SeriesData { get; set; }

        public string PaletteName { get; set; }

        public GraphRanges Ranges { get; set; }

        /// <summary>A cell-trace graph's traces, carried with its layout through customizing and drag and drop.</summary>
        public List<CellTrace> CellTraces { get; set; }

        /// <summary>The time plots of a graph-on-graph, carried with its layout through customizing.</summary>
        public List<TimePlotGraphData> TimePlotList { get; set; }
    }
}
