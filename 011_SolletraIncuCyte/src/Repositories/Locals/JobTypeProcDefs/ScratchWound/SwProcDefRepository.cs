/*
 * Scratch Wound proc def repository: ties the base repository to the ScratchWound job type and its
 * table wrapper, and inherits every operation unchanged.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.ScratchWound
{
    public class SwProcDefRepository : JobTypeProcDefRepository
    {
        public override JobType JobType { get { return JobTypeCode.ScratchWound.ToJobType(); } }
        public override IJobTypeProcDefsTableWrap TableWrap { get { return IcDbTableWraps.SwProcDefs; } }


        public SwProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }
    }
}
