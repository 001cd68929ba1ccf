/*
 * Adds SSA burst and correlation column captions to the shared metric description set.
 */
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics.Descriptions
{
    public class SsaMetricDescriptionSet : MetricDescriptionSet
    {
        public SsaMetricDescriptionSet(MetricDescriptionMode                   aMode,
                                       string aChannelDescription = null,
                                       string aUnits              = null) : base(aMode, aChannelDescription, aUnits)
        { }

        public SsaMetricDescriptionSet(bool usePerWell) : base(usePerWell) { }

        public string MeanBurstRate_min => "Mean Burst Rate (1/min)";
        public string MeanBurstDuration_sec => "Mean Burst Duration (sec)";
        /// <summary>
        /// Puts the base set's Units between parentheses, so this caption follows the units the set
        /// was built with.
        /// </summary>
        public string MeanBurstStrength_au => "Mean Burst Strength (" + Units + ")";
        public string MeanCorrelation => "Mean Correlation";

        public string PercentageActiveCount => "Percent active count";
    }
}
