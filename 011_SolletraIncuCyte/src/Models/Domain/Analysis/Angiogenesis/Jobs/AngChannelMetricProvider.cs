/*
 * Narrows the generic channel metric provider to angiogenesis. The constructor passes the job,
 * processing definition, preferences and channel type to the base constructor, and Job and ProcDef
 * shadow the base members with casts to the angiogenesis types.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs
{
    public abstract class AngChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics>
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        public AngChannelMetricProvider(AngAlysChannelType act, AngJob j, AngProcDef pd, IncuCyteUserPreferences prefs)
            : base(j, pd, prefs, act) { }

        /// <summary>
        /// Shadows base.Job with the angiogenesis type; the cast throws InvalidCastException if the
        /// base value is not an AngJob.
        /// </summary>
        public AngJob Job { get { return (AngJob)base.Job; } }
        public AngProcDef ProcDef { get { return (AngProcDef)base.ProcDef; } }
    }

}
