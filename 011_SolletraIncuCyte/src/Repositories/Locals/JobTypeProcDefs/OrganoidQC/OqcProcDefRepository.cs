/*
 * Connects the base proc-def repository to the OrganoidQC job type and its proc-def table.
 * Deletion is extended so that removing a proc def also removes its linked OrganoidQC bright-field
 * engine definition.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.OrganoidQC
{
  public class OqcProcDefRepository : JobTypeProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.OrganoidQC.ToJobType(); }
    }

    public override IJobTypeProcDefsTableWrap TableWrap
    {
      get { return IcDbTableWraps.OqcProcDefs; }
    }

    // Called by dependendency injection only.
    public OqcProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }

    protected override void DeletePhaseEngDefs(IJobTypeProcDef procDef)
    {
      // The cast throws InvalidCastException if the proc def passed in is not an OqcProcDef.
      var lProcDef = (OqcProcDef) procDef;
      DeleteOqcBrightFieldEngDef(lProcDef.OqcBrightFieldEngDefID);
    }
  }

}
