/*
 * Specializes the chemotaxis proc-def repository for the ChemotaxisTopBot job type; it keeps the
 * inherited chemotaxis table and overrides only the job type it reports.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Chemotaxis
{
  public class ChemoDualPlaneProcDefRepository : ChemoProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.ChemotaxisTopBot.ToJobType(); }
    }

    // Called by dependendency injection only.
    public ChemoDualPlaneProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }
  }
}
