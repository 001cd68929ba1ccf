using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
    /// <summary>
    /// Builds the task config, task spec and metric providers for gating jobs.
    /// </summary>
    public class SubPopGatingFactory : JobTypeFactory
    {
        #region IJobTypeFactory impl
        public override TaskProcessorConfig CreateTaskProcessorConfig(Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef pd, Objective o, IImageSiteVesselType vt, AcquisitionType at, IJobVersion v, ImageSize size, bool wideMode, int frameCount, bool wellMasked, JobEngineThreadCounts counts, int sleepAfterLoadEx, string controllerSerialNum, string sysId, string pdExportXml) {
            // `as` gives null for a ProcDef of another type, and that null is passed on into the
            // config.
            SubPopGatingProcDef p = pd as SubPopGatingProcDef;
            return new SubPopGatingTaskProcessorConfig(v, p, counts, sleepAfterLoadEx, controllerSerialNum, sysId, size);

        }

        public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages, int parentJobId) {
            return new SubPopGatingJobTaskSpec(jiFactory.Services, state, rejectInjectedImages, parentJobId);
        }

        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Solletra.IncuCyte.Models.Domain.Jobs.Job job, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef pd, Solletra.IncuCyte.IncuCyteUserPreferences prefs) {
            // The job may be null here, so `j?` guards the parent lookup. If the job is not null,
            // its ParentJob must not be null.
            SubPopGatingJob j = (SubPopGatingJob)job;
            SubPopGatingProcDef p = (SubPopGatingProcDef)pd;
            //Though this job does not analyze phase, the final metrics are organized in a hierarchical framework anticipating phase
            //objects that have yet to be created.  Therefore, the SubPopPhaseMetricProvider is required for this job.
            if (p.AnalyzesPhase || (j?.ParentJob.ProcDef.AnalyzesPhase ?? false)) {
                yield return new SubPopGatingPhaseMetricProvider(j, p, prefs);
            }
            //Though this job never analyzes color channels, the final metrics are organized in a hierarchical framework anticipating phase
            //objects that have yet to be created.  Therefore, the SubPopColorMetricProvider is required for this job.
            if (p.AnalyzesColor1 || (j?.ParentJob.ProcDef.AnalyzesColor1 ?? false)) {
                // Each color channel gets its own provider, keyed by its channel type code.
                yield return new SubPopGatingColorMetricProvider(AlysChannelTypeCode.C1.ToColorAlysChannelType(), j, p, prefs);
            }
            if (p.AnalyzesColor2 || (j?.ParentJob.ProcDef.AnalyzesColor2 ?? false)) {
                yield return new SubPopGatingColorMetricProvider(AlysChannelTypeCode.C2.ToColorAlysChannelType(), j, p, prefs);
            }
            if (p.AnalyzesColor3 || (j?.ParentJob.ProcDef.AnalyzesColor3 ?? false)) {
                yield return new SubPopGatingColorMetricProvider(AlysChannelTypeCode.C3.ToColorAlysChannelType(), j, p, prefs);
            }
        }

        #endregion IJobTypeFactory impl
    }
}
