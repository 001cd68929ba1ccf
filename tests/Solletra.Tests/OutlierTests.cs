using System.Collections.Generic;
using Solletra.Statistics;
using Xunit;

namespace Solletra.Tests
{
    public class OutlierTests
    {
        [Fact]
        public void AFarValueIsRemovedUnlessRemovalIsOff()
        {
            var values = new List<float> { 10, 10.2f, 9.9f, 10.1f, 9.8f, 10, 30 };
            var untouched = new List<float>(values);
            Outliers.Remove(untouched, OutlierRemovalMethod.None);
            Assert.Equal(values, untouched);

            Outliers.Remove(values, OutlierRemovalMethod.Passive);
            Assert.DoesNotContain(30f, values);
            Assert.Equal(6, values.Count);
        }

        // With four or five values only the minimum or maximum can go, and only the aggressive
        // threshold (5 % of the mean) drops a value that moves the mean by 8 %.
        [Fact]
        public void SmallListsLoseAtMostTheExtremeAndOnlyPastTheThreshold()
        {
            var passive = new List<float> { 10, 10, 10, 13.6f };
            var aggressive = new List<float>(passive);
            Outliers.Remove(passive, OutlierRemovalMethod.Passive);
            Outliers.Remove(aggressive, OutlierRemovalMethod.Aggressive);
            Assert.Equal(4, passive.Count);
            Assert.Equal(new List<float> { 10, 10, 10 }, aggressive);

            var three = new List<float> { 1, 1, 100 };
            Outliers.Remove(three, OutlierRemovalMethod.Aggressive);
            Assert.Equal(3, three.Count);
        }
    
        // Std2 drops what lies beyond two standard deviations; InterQuartileRange what lies beyond
        // 1.5 inter-quartile ranges of the quartiles, which also catches a value Std2 keeps.
        [Fact]
        public void FixedFencesDropTheValuesBeyondThem()
        {
            var values = new List<float> { 10, 11, 12, 13, 14, 15, 16, 17, 18, 40 };
            var std2 = new List<float>(values);
            Outliers.Remove(std2, OutlierRemovalMethod.Std2);
            Assert.Equal(values.GetRange(0, 9), std2);

            var spread = new List<float> { 1, 1, 1, 1, 2, 2, 2, 2, 5, 5 };
            var iqr = new List<float>(spread);
            var byStd = new List<float>(spread);
            Outliers.Remove(iqr, OutlierRemovalMethod.InterQuartileRange);
            Outliers.Remove(byStd, OutlierRemovalMethod.Std2);
            Assert.Equal(spread.GetRange(0, 8), iqr);
            Assert.Equal(spread, byStd);
        }
    }
}
