/*
 * Abstract base for spheroid channel metric providers. It re-exposes the inherited Job and ProcDef
 * as SphJob and SphProcDef by casting the base values, and it offers two static helpers that build
 * labels for colour metrics measured inside bright-field boundaries.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs
{
    public abstract class SphChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics> where TObject : IAlysObject where TMetrics : IChannelMetrics
    {
        #region Constructor / derived class accessors

        public SphChannelMetricProvider(SphJob j, SphProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act) : base(j, pd, prefs, act)
        { }

        /// <summary>
        /// The property uses new rather than override, so code holding a base-typed reference still
        /// gets the base Job. The cast throws InvalidCastException if the base value is not a
        /// SphJob.
        /// </summary>
        public new SphJob Job
        {
            get { return (SphJob)base.Job; }
        }

        public new SphProcDef ProcDef
        {
            get { return (SphProcDef)base.ProcDef; }
        }

        #endregion

        public static string GetBrightFieldCoincidentColorDescription(string bfDescription, string ccName)
        {
            // Joins the two names with a single space, for example "Organoid" and "Green" give
            // "Organoid Green".
            return bfDescription + @" "  + ccName;
        }

        public static string GetBrightFieldCoincidentColorMetricGroupName(string bfDescription, string ccName)
        {
            // For example "Organoid" and "Green" give "Green Metrics within Organoid Boundary".
            return ccName + @" Metrics within " + bfDescription + @" Boundary";
        }
    }
}
