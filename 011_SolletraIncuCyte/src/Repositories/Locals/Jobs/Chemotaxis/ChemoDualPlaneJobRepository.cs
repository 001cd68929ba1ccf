/*
 * Binds the chemotaxis job repository to the ChemotaxisTopBot job type and the
 * ChemoDualPlaneVersions table wrap. Construction is passed straight to ChemoJobRepository, so all
 * other behaviour is inherited unchanged.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis
{
    public class ChemoDualPlaneJobRepository : ChemoJobRepository
    {
        #region Properties
        /// <summary>
        /// The job type is rebuilt from its code on every read rather than stored in a field.
        /// </summary>
        public override JobType JobType { get { return JobTypeCode.ChemotaxisTopBot.ToJobType(); } }
        public override IJobTypeVersionsTableWrap VersionsTableWrap { get { return IcDbTableWraps.ChemoDualPlaneVersions; } }
        #endregion // Properties

        #region Constructors
        public ChemoDualPlaneJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks) { }
        #endregion // Constructors
    }
}
