/*
 * Spheroid-specific job details that pass their state and image factory to the base and expose the
 * process definition as its spheroid type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    public class SphJobDetails : JobDetails
    {
        public SphJobDetails(SphJobDetailsState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory) { }

        /// <summary>
        /// Hides the base ProcDef; the cast throws if the base holds a non-spheroid definition.
        /// </summary>
        public new SphProcDef ProcDef => (SphProcDef)base.ProcDef;
    }
}
