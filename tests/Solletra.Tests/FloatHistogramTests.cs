using Solletra.Statistics;
using Xunit;

namespace Solletra.Tests
{
    public class FloatHistogramTests
    {
        // The bins span [0, 10); -0.5 lies below them, within one bin width of the minimum, and
        // is left out like any other value outside the range.
        [Fact]
        public void AValueJustBelowTheMinimumIsNotCountedInTheFirstBin()
        {
            var histogram = new FloatHistogram(new[] { -0.5f, 0.5f, 5f }, 0f, 10f, 10);

            Assert.Equal(2, histogram.ItemCount);
            Assert.Equal(1, histogram.GetBinValueCount(0));
        }
    }
}
