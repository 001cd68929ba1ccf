/*
 * Abstract bases for spheroid analysis jobs and the state they are saved to. The job class adds no
 * behavior: it forwards its services, state and scan vessel to the single-plane analysis job base.
 * The state class forwards a job to the generic job state, so a concrete spheroid job and its
 * state can be built from each other.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;

using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;

using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    #region JobState

    public abstract class BaseSphJobState : JobState
    {
        public BaseSphJobState()
        {
        }

        public BaseSphJobState(BaseSphJob j)
            : base(j)
        {
            
        }
    }

    #endregion JobState

    #region Job

    public abstract class BaseSphJob : JobSinglePlaneAnalysis
    {
       
        /// <summary>
        /// Passes null as the last base-constructor argument, so a spheroid job built here never
        /// supplies that value.
        /// </summary>
        public BaseSphJob(ILoadedJobServices aServices, BaseSphJobState aState, ScanVessel aScanVessel)
            : base(aServices, aState, aScanVessel, null)
        {
       
        }


    }
    #endregion Job

    
}
