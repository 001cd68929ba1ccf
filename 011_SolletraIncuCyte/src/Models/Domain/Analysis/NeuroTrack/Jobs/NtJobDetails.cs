/*
 * Exposes a job's details with the processing definition typed as the NeuroTrack kind; state and
 * image factory go to the base class unchanged.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
    public class NtJobDetails : JobDetails
    {
        public NtProcDef ProcDef
        {
            get
            {
                // Throws InvalidCastException if the stored definition is not an NtProcDef.
                return (NtProcDef)(object)base.ProcDef;
            }
        }

        public NtJobDetails(NtJobDetailsState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
        }
    }
}
