/*
 * Specializes the chemotaxis proc-def repository for the ChemotaxisTop job type; it shares the
 * inherited chemotaxis table and overrides only the job type it reports.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Chemotaxis
{
  public class ChemoTopProcDefRepository : ChemoProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.ChemotaxisTop.ToJobType(); }
    }
    
    // Called by dependendency injection only.
    public ChemoTopProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }
  }
}
