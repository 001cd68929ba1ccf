/*
 * Base for SSA metric providers, one per analysis channel. It passes the job, ProcDef, user
 * preferences and channel type to ChannelMetricProvider.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
    public abstract class SsaChannelMetricProvider : ChannelMetricProvider<ISsaObject, ISsaMetrics>
    {
        /// <summary>
        /// Hides the base Job with an SSA-typed cast, and the ProcDef below does the same; each
        /// throws InvalidCastException if the base holds another type.
        /// </summary>
        public new SsaJob Job => (SsaJob) base.Job;

        public new SsaProcDef ProcDef => (SsaProcDef) base.ProcDef;

        public SsaChannelMetricProvider(SsaJob j, SsaProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act) : base(j, pd, prefs, act) {}
    }
}
