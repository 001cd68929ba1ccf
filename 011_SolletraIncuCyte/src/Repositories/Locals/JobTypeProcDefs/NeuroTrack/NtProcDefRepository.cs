/*
 * NeuroTrack proc def repository: ties the base repository to the NeuroTrack job type and its
 * table wrapper. It adds no behaviour of its own, so deletion removes only the base set of engine
 * definitions.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.IO.Compression;


namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.NeuroTrack
{
    public class NtProcDefRepository : JobTypeProcDefRepository
    {
        public override JobType JobType { get { return JobTypeCode.NeuroTrack.ToJobType(); } }
        public override IJobTypeProcDefsTableWrap TableWrap { get { return IcDbTableWraps.NtProcDefs; } }


        public NtProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }
    }
}
