/*
 * Defines the sub-population job repository and a set of flags for choosing which sub-population
 * object columns to request. The repository differs from the adherent variant only in its job type
 * code and in the process-definition and version tables it selects. All persistence logic comes
 * from BaseSubPopJobRepository.
 */
using System.Data.SqlServerCe;

using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation
{
    /// <summary>
    /// Each flag marks one object column as wanted. A new instance has every flag false, so callers
    /// set the ones they need or use RequestAll.
    /// </summary>
    public class SubPopObjectColumnOridinal0RequestSpec
    {
        public bool Class;
        public bool Area;
        /// <summary>
        /// The Gate flags sit alongside the plain measurement flags, so a gate and its value can be
        /// requested separately; for example, AreaGate and Area.
        /// </summary>
        public bool AreaGate;
        public bool EccentricityGate;
        public bool FLR1MeanIntensityGate;
        public bool FLR2MeanIntensityGate;
        public bool FLR3MeanIntensityGate;
        public bool Texture;
        public bool FLR1MeanIntensity;
        public bool FLR1IntegratedIntensity;
        public bool FLR2MeanIntensity;
        public bool FLR2IntegratedIntensity;
        public bool FLR3MeanIntensity;
        public bool FLR3IntegratedIntensity;
        public bool Eccentricity;

        /// <summary>
        /// Returns a new instance with all fifteen flags set to true. Each call gives a fresh
        /// object, so changing one result does not affect another.
        /// </summary>
        public static SubPopObjectColumnOridinal0RequestSpec RequestAll()
        {
            return new SubPopObjectColumnOridinal0RequestSpec
            {
                Class = true
              , AreaGate = true
              , EccentricityGate = true
              , FLR1MeanIntensityGate = true
              , FLR2MeanIntensityGate = true
              , FLR3MeanIntensityGate = true

              , Area = true
              , Texture = true
              , FLR1MeanIntensity = true
              , FLR1IntegratedIntensity = true
              , FLR2MeanIntensity = true
              , FLR2IntegratedIntensity = true
              , FLR3MeanIntensity = true
              , FLR3IntegratedIntensity = true
              , Eccentricity = true
            };
        }
    }

    public class SubPopJobRepository
      : BaseSubPopJobRepository
    {
      public override JobType JobType
      {
        get
        {
          // This code and the two tables below are what set this repository apart from
          // AdherentSubPopJobRepository.
          return JobTypeCode.SubPopulation.ToJobType();
        }
      }

      public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
      {
        get
        {
          return IcDbTableWraps
            .SubPopProcDefs;
        }
      }

      public override IJobTypeVersionsTableWrap VersionsTableWrap
      {
        get
        {
          return IcDbTableWraps
            .SubPopVersions;
        }
      }

      public SubPopJobRepository(
        LocalRepositorySet aRepository
        , JobRepositoryLockSet aLocks)
        : base(aRepository, aLocks)
      {
      }
    }
}
