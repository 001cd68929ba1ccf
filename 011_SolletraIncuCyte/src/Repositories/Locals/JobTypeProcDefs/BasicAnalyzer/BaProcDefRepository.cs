/*
 * Basic Analyzer proc def repository: supplies only the job type and table wrapper, so saving,
 * searching and deleting all use the base repository's behaviour unchanged.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.BasicAnalyzer
{
    public class BaProcDefRepository : JobTypeProcDefRepository
    {
        public override JobType JobType { get { return JobTypeCode.BasicAnalyzer.ToJobType(); } }
        public override IJobTypeProcDefsTableWrap TableWrap { get { return IcDbTableWraps.BaProcDefs; } }


        public BaProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }
    }
}
