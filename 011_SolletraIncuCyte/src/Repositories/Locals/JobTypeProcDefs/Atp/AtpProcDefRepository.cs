/*
 * Binds the shared proc-def repository logic to the ATP job type: JobType reports the ATP job
 * type, and TableWrap points every inherited table operation at the ATP proc-def table.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Atp
{
  public class AtpProcDefRepository : JobTypeProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.Atp.ToJobType(); }
    }

    public override IJobTypeProcDefsTableWrap TableWrap
    {
      get { return IcDbTableWraps.AtpProcDefs; }
    }

    // Called by dependendency injection only.
    public AtpProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }
  }
}
