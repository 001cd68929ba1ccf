namespace Solletra.Graphing
{
    /// <summary>
    /// The range and bin count a histogram is drawn over.
    /// </summary>
    public class HistogramSpec
    {
        public HistogramSpec(float min, float max, int binCount)
        {
            Min = min;
            Max = max;
            BinCount = binCount;
        }

        public float Min { get; private set; }

        public float Max { get; private set; }

        public int BinCount { get; private set; }
    }
}
