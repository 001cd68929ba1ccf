/*
 * Specializes generic job details for a Basic Analyzer job: the constructor passes state and image
 * factory straight to the base, and ProcDef re-exposes the base definition typed as BaProcDef.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
    public class BaJobDetails : JobDetails
    {
        #region Construction

        public BaJobDetails(BaJobDetailsState aState
                          , IScanVesselImageFactory aFactory)
            // call base constructor
            : base(aState, aFactory)
        {
        }

        #endregion Construction

        #region Public properties

        public BaProcDef ProcDef
        {
            // The explicit cast throws InvalidCastException if the base holds a definition of
            // another type.
            get { return (BaProcDef) base.ProcDef; }
        }

        #endregion Public properties
    }
}
