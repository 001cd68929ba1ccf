/*
 * Serializable state of a spheroid job and of its job-wide spec; ToJob rebuilds a SphJob,
 * SphJob.ToJobState goes the other way, and ToJobWideSpec yields the SphJobWideSpec that
 * SphJobProcessor's Spec casts to.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    /// <summary>
    /// Cold information-containing state of a spheroid job.
    /// </summary>
    public class SphJobState : JobState
    {

        public SphJobState()
        {
        }

        public SphJobState(SphJob j)
            : base(j)
        {
        }

        /// <summary>
        /// Only this state, the services and the scan vessel reach SphJob; parentJobState is not
        /// used.
        /// </summary>
        public override Job ToJob(ILoadedJobServices services, 
            IBackgroundImageServices backgroundImageServices, ScanVessel scanVessel, 
                 JobState parentJobState)
        {
            return new SphJob(services, backgroundImageServices, this, scanVessel);
        }



    }
    public class SphJobWideSpecState : StandardAlysJobWideSpecState
    {


        /// <summary>
        /// Produces the SphJobWideSpec type that SphJobProcessor.Spec casts base.Spec to.
        /// </summary>
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            return new SphJobWideSpec(this, factory);
        }

    }

}
