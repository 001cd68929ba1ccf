/*
 * Extends IMetricProvider for analysis results with a description mode, lists of fundamental and
 * custom processing-definition metrics, and a flag for whether classifications exist.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Graphing {

    public interface IAnalysisMetricProvider : IMetricProvider {
        MetricDescriptionMode MetricMode { get; }

        IEnumerable<FundamentalMetric> GetFundamentalMetrics();
        IEnumerable<ProcDefMetric> GetCustomMetrics();

        bool HasClassifications { get; }
    }
}
