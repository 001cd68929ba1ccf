/*
 * Narrows general job details to SSA jobs, forwarding state and image factory to the base class.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
	public class SsaJobDetails : JobDetails
	{
		#region Constructors
		public SsaJobDetails(SsaJobDetailsState aState, IScanVesselImageFactory aFactory)
		        : base(aState, aFactory)
		{
		}
		#endregion


        #region Exposed Properties
        /// <summary>
        /// The cast passes null through and throws if the base definition is another type.
        /// </summary>
        public ProcDefs.SsaProcDef ProcDef { get { return (ProcDefs.SsaProcDef)base.ProcDef; } }
        #endregion
	}

}
