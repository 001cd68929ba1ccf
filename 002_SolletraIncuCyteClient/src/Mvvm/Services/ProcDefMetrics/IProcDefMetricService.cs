/*
 * Declares the copying of user-defined metrics from one analysis definition to others, through the
 * given API. There are two forms: one starts from a definition object, the other from a definition
 * ID and its job type.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Client.Mvvm.Services.ProcDefMetrics
{
    /// <summary>
    /// Applies an analysis definition's user-defined metrics to other analysis definitions.
    /// </summary>
    public interface IProcDefMetricService
    {
        void ApplyMetricsToOther(object windowOwner, IApplyMetricsToProcDefApi api, ProcDef src,
            IEnumerable<ProcDefMetric> metricsCreatedInEditor = null);

        /// <summary>
        /// This form identifies the source only by ID and job type, so the metrics to copy must be
        /// passed explicitly.
        /// </summary>
        void ApplyMetricsToOther(object windowOwner, IApplyMetricsToProcDefApi api, int srcProcDefID, JobType jt,
            IEnumerable<ProcDefMetric> metrics);
    }
}
