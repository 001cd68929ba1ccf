/*
 * Connects the base proc-def repository to the spheroid invasion job type and its table. Deletion
 * is extended to remove up to two linked spheroid bright-field engine definitions, one for the
 * whole object and one for invading cells.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Spheroid
{
  public class SphInvProcDefRepository : JobTypeProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.SpheroidInvasion.ToJobType(); }
    }

    public override IJobTypeProcDefsTableWrap TableWrap
    {
      get { return IcDbTableWraps.SphInvProcDefs; }
    }

    // Called by dependendency injection only.
    public SphInvProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }

    protected override void DeletePhaseEngDefs(IJobTypeProcDef procDef)
    {
      var lProcDef = (SphInvProcDef) procDef;
      // Each engine definition ID is optional. A null ID skips that delete, and the second ID is
      // checked on its own, so either, both or neither may be removed.
      if (lProcDef.WholeObjectBrightFieldEngDefID != null)
      {
        DeleteSphBrightFieldEngDef(lProcDef.WholeObjectBrightFieldEngDefID.Value);
      }
      if (lProcDef.InvadingCellsBrightFieldEngDefID != null)
      {
        DeleteSphBrightFieldEngDef(lProcDef.InvadingCellsBrightFieldEngDefID.Value);
      }
    }
  }
}
