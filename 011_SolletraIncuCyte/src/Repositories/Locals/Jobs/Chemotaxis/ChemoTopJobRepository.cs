/*
 * Binds the chemotaxis job repository to the ChemotaxisTop job type and the ChemoTopVersions table
 * wrap. Construction is passed straight to ChemoJobRepository, so all other behaviour is inherited
 * unchanged.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis
{
    public class ChemoTopJobRepository : ChemoJobRepository
    {
        #region Properties
        /// <summary>
        /// The job type is rebuilt from its code on every read rather than stored in a field.
        /// </summary>
        public override JobType JobType { get { return JobTypeCode.ChemotaxisTop.ToJobType(); } }
        public override IJobTypeVersionsTableWrap VersionsTableWrap { get { return IcDbTableWraps.ChemoTopVersions; } }
        #endregion // Properties

        #region Constructors
        public ChemoTopJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks) { }
        #endregion // Constructors
    }
}
