/*
 * Pairs a persisted gating job state with its live job object. The state's ToJob builds a
 * SubPopGatingJob from loaded-job services, a scan vessel and the parent job state, and the job's
 * ToJobState wraps the job back into a new state. Both types cast the base processing definition
 * to its gating-specific type, so either cast throws if the stored definition is of another kind.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{

    public class SubPopGatingJobState : JobState
    {
        public SubPopGatingJobState()
        {
        }
        public SubPopGatingJobState(SubPopGatingJob j) : base(j)
        {
        }

        public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState)
        {
            return new SubPopGatingJob(services, this, scanVessel, parentJobState);
        }
        public SubPopGatingProcDefState GatingDef
        {
            get
            {
                return (SubPopGatingProcDefState)ProcDef;
            }
        }
    }
    public class SubPopGatingJob : Job
    {
        public SubPopGatingJob(ILoadedJobServices aServices, SubPopGatingJobState aState, ScanVessel aScanVessel, JobState parent)
            :base(aServices, aState, aScanVessel, parent)
        {            
        }
        public SubPopGatingProcDef ProcDef
        {
            get { return (SubPopGatingProcDef)base.ProcDef; }
        }
        /// <summary>
        /// Passes true for analyzesChannel on every call, so only the content of PhaseObjectName
        /// decides the text.
        /// </summary>
        public string PhaseDescription
        {
            get
            {
                return GetDescription(true, ProcDef.PhaseObjectName, "Phase Object");
            }
        }
        /// <summary>
        /// Returns the preferred value only when the channel is analyzed and the value has
        /// non-whitespace text. For example, a null or "  " PhaseObjectName gives "Phase Object".
        /// </summary>
        private string GetDescription(bool analyzesChannel, string preferredValue, string defaultValue)
        {
            if (analyzesChannel && !string.IsNullOrWhiteSpace(preferredValue))
            {
                return preferredValue;
            }
            return defaultValue;
        }
        /// <summary>
        /// Sends this job's ID with the scan time and wells to the job services, which return the
        /// per-site object data used for gating.
        /// </summary>
        public System.Collections.Generic.List<Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase.ImageSiteSubPopObjects> GetSubPopCompleteData(ScanDateTime sdt, System.Collections.Generic.List <Swell> swells)
        {
            return JobServices.GetSubPopObjectsCompleteForGating(ID, sdt, swells);
        }
        public override Solletra.IncuCyte.Models.Domain.Metrics.IMetricProvider CreateMetricProvider(IncuCyteUserPreferences userPrefs)
        {
            return new SubPopGatingJobMetricProvider(this, userPrefs);
        }

        public override JobState ToJobState()
        {
            return new SubPopGatingJobState(this);
        }
        /// <summary>
        /// Phase always counts as analyzed, whatever the processing definition says. Every other
        /// channel type is checked against ProcDef by the channel type itself.
        /// </summary>
        protected override bool IsChannelAnalyzed(Analysis.AlysChannelTypes.AlysChannelType act)
        {
            return act.IsAnalyzed(ProcDef) || (act.Code == Analysis.AlysChannelTypes.AlysChannelTypeCode.Phase);
        }
    }
}
