/*
 * Exposes a job's user-defined metrics as the ProcDef's metric list, and its fundamental metrics
 * as all those reported by channel providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Diagnostics.CodeAnalysis;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Metrics
{
    public class CustomMetricProvider : MetricProvider
    {
        public CustomMetricProvider(Job j, ProcDef pd, IncuCyteUserPreferences prefs) :
            base(j, pd, prefs)
        {
        }

        public Boolean HasClassifications
        {
            get { return ProcDef.JobType.HasClassifications; }
        }

        public IEnumerable<ProcDefMetric> CustomMetrics
        {
            get { return ProcDef.Metrics; }
        }

        public IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            // Asks the factory for fresh channel providers on every call instead of reusing any,
            // then flattens their fundamental metrics.
            return ProcDef.JobType.Factory.CreateChannelMetricProviders(Job, ProcDef, UserPrefs).SelectMany(cmp => cmp.GetFundamentalMetrics());
        }
    }
}
