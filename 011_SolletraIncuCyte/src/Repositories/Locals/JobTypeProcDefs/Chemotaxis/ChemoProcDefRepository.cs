/*
 * Abstract base for the chemotaxis job types that fixes the proc-def table to the chemotaxis one,
 * leaving each subclass to supply its own JobType.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Chemotaxis
{
  public abstract class ChemoProcDefRepository : JobTypeProcDefRepository
  {
    public override IJobTypeProcDefsTableWrap TableWrap
    {
      get { return IcDbTableWraps.ChemoProcDefs; }
    }

    public ChemoProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }
  }
}
