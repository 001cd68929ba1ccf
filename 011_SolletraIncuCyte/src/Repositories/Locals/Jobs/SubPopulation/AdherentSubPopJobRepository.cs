/*
 * Adherent sub-population job repository: it ties JobTypeCode.AdherentSubPopulation to its own
 * process-definition and version tables. All other behaviour is inherited unchanged from
 * BaseSubPopJobRepository.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;

using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation
{

    public class AdherentSubPopJobRepository
      : BaseSubPopJobRepository
    {
      public override JobType JobType
      {
        get
        {
          return JobTypeCode.AdherentSubPopulation.ToJobType();
        }
      }

      public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
      {
        get
        {
          // Uses the adherent-specific tables so these definitions and versions are stored apart
          // from the plain SubPopulation job type.
          return IcDbTableWraps
            .AdherentSubPopProcDefs;
        }
      }

      public override IJobTypeVersionsTableWrap VersionsTableWrap
      {
        get
        {
          return IcDbTableWraps
            .AdherentSubPopVersions;
        }
      }

      public AdherentSubPopJobRepository(
        LocalRepositorySet aRepository
        , JobRepositoryLockSet aLocks)
        : base(aRepository, aLocks)
      {
      }
    }
}
