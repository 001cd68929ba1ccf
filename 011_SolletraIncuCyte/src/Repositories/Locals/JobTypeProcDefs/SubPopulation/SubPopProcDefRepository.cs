/*
 * Binds the shared proc-def repository logic to the sub-population job type: JobType reports that
 * type, and TableWrap directs every inherited table operation to the sub-population proc-def
 * table.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.SubPopulation
{
  public class SubPopProcDefRepository : JobTypeProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.SubPopulation.ToJobType(); }
    }

    public override IJobTypeProcDefsTableWrap TableWrap
    {
      get { return IcDbTableWraps.SubPopProcDefs; }
    }

    // Called by dependendency injection only.
    public SubPopProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }
  }
}
