/*
 * Narrows the generic channel metric provider to ATP analysis. Subclasses supply the object and
 * metric types. The constructor accepts only an ATP job and an ATP processing definition and
 * passes them to the base. The re-declared Job and ProcDef properties cast the base values back,
 * so subclasses can reach ATP-specific members.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs {
    public abstract class AtpChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics>
        where TObject : IAlysObject 
        where TMetrics : IChannelMetrics {
        
        public AtpChannelMetricProvider(AtpJob j, AtpProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act) : base(j, pd, prefs, act) {}

        /// <summary>
        /// Declared with new, so it hides the base property rather than overriding it; code holding
        /// a base-typed reference still gets the base property.
        /// </summary>
        public new AtpJob Job {
            get { return (AtpJob) base.Job; }
        }

        public new AtpProcDef ProcDef {
            get { return (AtpProcDef) base.ProcDef; }
        }
    }
}
