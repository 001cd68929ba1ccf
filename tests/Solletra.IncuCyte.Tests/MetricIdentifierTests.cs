/*
 * Tests how ProcDefMetric builds identifiers for its numerator and denominator, rejects unknown
 * stored channel IDs, spells out a ratio's default name, and drops by-scan normalised metrics from
 * a list. Metric makes a Phase area-average numerator and, depending on the channel given, either
 * an area-average denominator or none.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// Custom metrics are stored by the identifiers of their fundamental metrics and found
    /// again by them when a graph or the metric editor is built.
    /// </summary>
    public class MetricIdentifierTests
    {
        private static ProcDefMetric Metric(MetricChannel denomChannel, ScanNormalizationMode normalization = ScanNormalizationMode.None)
        {
            // When the denominator channel is None, its type and value are None too; otherwise
            // they are Area and Average.
            return ProcDefMetric.NewProcDefMetric(MetricClassification.None, MetricChannel.Phase, MetricTypeCode.Area, MetricValue.Average, null,
                MetricClassification.None, denomChannel, denomChannel == MetricChannel.None ? MetricTypeCode.None : MetricTypeCode.Area, null,
                denomChannel == MetricChannel.None ? MetricValue.None : MetricValue.Average, normalization, null, MetricUnitsOption.AsCalculated, null, null, JobTypeCode.BasicAnalyzer);
        }

        [Fact]
        public void IdentifiersMatchByClassificationChannelTypeAndColourId()
        {
            var a = Metric(MetricChannel.None).NumMetricIdentifier;
            var b = Metric(MetricChannel.Color1).NumMetricIdentifier;

            // The two metrics differ only in their denominator, so their numerator identifiers
            // must be equal and hash alike.
            Assert.True(a == b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            // A metric with no denominator has an all-None denominator identifier, which differs
            // from its Phase numerator.
            Assert.True(a != Metric(MetricChannel.None).DenomMetricIdentifier);

            var otherChannel = a;
            // Changing only Channel must be enough to make the identifiers unequal.
            otherChannel.Channel = MetricChannel.Color2;
            Assert.False(a.Equals(otherChannel));
        }

        [Fact]
        public void AStoredMetricWithAnUnknownIdIsRejected()
        {
            // -7 matches no channel, so the conversion throws instead of returning a default.
            Assert.Throws<UnexpectedCaseException>(() => ProcDefMetric.ConvertMetricChannelID(-7));
            Assert.Equal(MetricChannel.Phase, ProcDefMetric.ConvertMetricChannelID((int)MetricChannel.Phase));
        }

        [Fact]
        public void DefaultNameSpellsOutARatioAndItsUnits()
        {
            var ratio = Metric(MetricChannel.Color1);

            // Traced against the expected name, "Total", the empty strings and TimeSpan.MinValue
            // leave nothing in it, and the units close the name in parentheses.
            var name = ratio.GetDefaultName("A", "", "Area", "R", "Total", "B", "", "Area", "G", "Total", System.TimeSpan.MinValue, "µm²");

            Assert.Equal("A R Area / B G Area (µm²)", name);
        }

        [Fact]
        public void ClearingByScanMetricsKeepsTheOthers()
        {
            var plain = Metric(MetricChannel.None);
            var byScan = Metric(MetricChannel.None, ScanNormalizationMode.ByDivision);

            // Only the ByDivision metric is removed; the None-normalised one stays, in its
            // original order.
            var kept = new List<ProcDefMetric> { plain, byScan }.ClearByScanMetrics().ToList();

            Assert.Equal(new[] { plain }, kept);
        }
    }
}
