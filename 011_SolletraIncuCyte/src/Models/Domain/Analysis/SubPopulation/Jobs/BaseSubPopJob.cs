/*
 * Serves as the common base for sub-population analysis jobs built on single-plane image analysis.
 * The constructor passes the services, the persisted job state and the scan vessel to the base,
 * with null as the fourth argument. ProcDef exposes the base definition again, cast to
 * BaseSubPopProcDef.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Scans;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs
{
    public abstract class BaseSubPopJob : JobSinglePlaneAnalysis
    {
        /// <summary>
        /// This is useful for in memory operations after having created the state from persistence.
        /// </summary>
        public BaseSubPopJob(ILoadedJobServices aServices,
                               JobState aState,
                               ScanVessel aScanVessel)
         : base(aServices,
                aState,
                aScanVessel,
                null) {

        }

        /// <summary>
        /// The cast throws InvalidCastException if the job's definition is not a BaseSubPopProcDef.
        /// </summary>
        public new BaseSubPopProcDef ProcDef => (BaseSubPopProcDef)base.ProcDef;


    }
}
