/*
 * Adherent sub-population proc def repository: binds the base repository to the
 * AdherentSubPopulation job type and its table wrapper, and inherits saving, searching and
 * deletion unchanged.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.SubPopulation
{
    public class AdherentSubPopProcDefRepository : JobTypeProcDefRepository
    {
        public override JobType JobType { get { return JobTypeCode.AdherentSubPopulation.ToJobType(); } }
        public override IJobTypeProcDefsTableWrap TableWrap { get { return IcDbTableWraps.AdherentSubPopProcDefs; } }


        public AdherentSubPopProcDefRepository( LocalRepositorySet reposSet ) : base( reposSet )
        {
        }
    }
}
