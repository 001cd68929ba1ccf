using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte
{
/// <summary>
/// Describes an API for checking an ArchJob's status and deleting the job
/// within its ArchiveJobDB.
/// </summary>
public interface IArchJobStatusApi
    {
        #region functionality
        /// <summary>
        /// This is an almost dump inventory of jobs as captured in the target ArchiveJobDB,
        /// - no filters are applied
        /// - no sorting is done
        ///  
        /// Maintenance Note:
        ///     This method does no aggregation (suitable for the overview list), that is left to the UI as the UI can process only
        ///     as many results as the user can see.   This method is suitable for the archive list export (dump) only, no further
        ///     post processing should be needed in the specified API.
        /// </summary>
        IEnumerable<StatusArchJob>      GetArchJobStatuses();

        /// <summary>
        /// Text that describes the session the statuses come from.
        /// </summary>
        string                          SessionDescriptor();
        User                            CurrentUser();
        IncuCyteUserPreferences         UserPrefs();
        #endregion functionality

        #region related functionality
        /// <summary>
        /// Deletes an ArchJob and its related records from the ArchiveJobDB;
        /// Vessel entries are not deleted.
        /// </summary>
        /// <param name="id">The ArchJobID of the ArchJob.</param>
        void                            DeleteArchJob(int id);
        #endregion related functionality
    }
}
