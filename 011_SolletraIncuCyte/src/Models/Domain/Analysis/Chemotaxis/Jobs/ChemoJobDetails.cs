/*
 * Chemotaxis job state builds its ChemoJobDetails through the image factory, and those details
 * expose the inherited procedure definition typed as ChemoProcDef.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
	using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Jobs;

	public class ChemoJobDetailsState : JobDetailsState
	{
		public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
		{
			return new ChemoJobDetails(this, factory);
		}
	}
	
	public class ChemoJobDetails : JobDetails
	{
		public ChemoJobDetails(ChemoJobDetailsState aState, IScanVesselImageFactory aFactory)
			: base(aState, aFactory)
		{
		}
		
		public new ChemoProcDef ProcDef
		{
			get
			{
				// A non-null definition that is not a ChemoProcDef throws InvalidCastException
				// here.
				return (ChemoProcDef)base.ProcDef;
			}
		}
	}
}
