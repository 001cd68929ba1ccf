/*
 * SSA proc def repository: binds the base repository to the Ssa job type and its table wrapper. It
 * fills in the custom deletion hook, which is empty in the base, so deleting a proc def also
 * queues removal of its SSA color object filter.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.SpontaneousSynapticActivity
{
    public class SsaProcDefRepository : JobTypeProcDefRepository
    {
        public override JobType JobType { get { return JobTypeCode.Ssa.ToJobType(); } }
        public override IJobTypeProcDefsTableWrap TableWrap { get { return IcDbTableWraps.SsaProcDefs; } }


        public SsaProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }

        protected override void DeleteCustomEngDefs(IJobTypeProcDef procDef)
        {
            // The cast assumes a row from the SSA table; the filter ID is passed through, and an
            // ID with no row is ignored.
            var pd = (SsaProcDef)procDef;
            DeleteSsaObjectFilter(pd.SsaColorObjectFilterID);
        }
    }
}
