/*
 * Connects the base proc-def repository to the spheroid job type and its proc-def table. Deletion
 * is extended so that a proc def's spheroid bright-field engine definition is removed with it, but
 * only when one is linked.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Spheroid
{
  public class SphProcDefRepository : JobTypeProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.Spheroid.ToJobType(); }
    }

    public override IJobTypeProcDefsTableWrap TableWrap
    {
      get { return IcDbTableWraps.SphProcDefs; }
    }

    // Called by dependendency injection only.
    public SphProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }

    protected override void DeletePhaseEngDefs(IJobTypeProcDef procDef)
    {
      var lProcDef = (SphProcDef) procDef;
      // A null engine definition ID means nothing is linked, so no engine definition is deleted.
      if (lProcDef.SphBrightFieldEngDefID != null)
      {
        DeleteSphBrightFieldEngDef(lProcDef.SphBrightFieldEngDefID.Value);
      }
    }
  }
}
