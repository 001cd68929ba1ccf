using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Jobs
    {
    /// <summary>
    /// Base implementation of a Metric provider for Organoid QC
    /// channel components.
    /// </summary>
    public abstract class OqcChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics> 
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
        {
        /// <summary>
        /// Creates a new <see cref="OqcChannelMetricProvider{TObject,TMetrics}" />.
        /// </summary>
        /// <param name="j">The job for the analysis.</param>
        /// <param name="pd">The proc def for the analysis.</param>
        /// <param name="prefs">The user preferences for the analysis.</param>
        /// <param name="act">The channel type for the analysis.</param>
        public OqcChannelMetricProvider(OqcJob j, OqcProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act)
            : base(j, pd, prefs, act)
            {
            }

        /// <summary>
        /// The job for the analysis.
        /// </summary>
        public new OqcJob Job => (OqcJob)base.Job;

        /// <summary>
        /// The ProcDef for the analysis.
        /// </summary>
        public new Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs.OqcProcDef ProcDef => (Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs.OqcProcDef)base.ProcDef;
        }
    }
