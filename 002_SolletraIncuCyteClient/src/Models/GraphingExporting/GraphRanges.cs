namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// One axis range of a chart: automatic, or from Min to Max.
    /// </summary>
    public class GraphRangeData
    {
        public bool Auto { get; set; }

        public object Min { get; set; }

        public object Max { get; set; }
    }

    /// <summary>
    /// A chart's visible (zoomed) and whole ranges of both axes, saved with a graph.
    /// </summary>
    public class GraphRanges
    {
        public GraphRanges()
        {
        }

        public GraphRanges(GraphRangeData visualRangeX, GraphRangeData visualRangeY, GraphRangeData wholeRangeX, GraphRangeData wholeRangeY)
        {
            VisualRangeX = visualRangeX;
            VisualRangeY = visualRangeY;
            WholeRangeX = wholeRangeX;
            WholeRangeY = wholeRangeY;
        }

        public GraphRangeData VisualRangeX { get; set; }

        public GraphRangeData VisualRangeY { get; set; }

        public GraphRangeData WholeRangeX { get; set; }

        public GraphRangeData WholeRangeY { get; set; }
    }
}
