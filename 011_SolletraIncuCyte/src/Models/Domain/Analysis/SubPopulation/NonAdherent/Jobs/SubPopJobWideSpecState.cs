/*
 * Three stored-state classes, each rebuilding its live object by passing itself and the image
 * factory to that object's constructor. They cover the adherent and the non-adherent
 * sub-population job-wide specs and the sub-population job details.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs
{   
    /// <summary>
    /// This state lives here but creates the adherent spec from the Adherent namespace.
    /// </summary>
    public class AdherentSubPopJobWideSpecState : StandardAlysJobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {        
            // The partial name Adherent.Jobs is resolved by walking outward through the enclosing
            // namespaces. A namespace called Adherent nearer in would therefore be found before
            // the intended one.
            return new Adherent.Jobs.AdherentSubPopJobWideSpec(this, factory);
        }
    }

    public class SubPopJobDetailsState : JobDetailsState
    {
        public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
        {
            return new SubPopJobDetails(this, factory);
        }
    }

    public class SubPopJobWideSpecState : StandardAlysJobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {        
            return new SubPopJobWideSpec(this, factory);
        }
    }
}
