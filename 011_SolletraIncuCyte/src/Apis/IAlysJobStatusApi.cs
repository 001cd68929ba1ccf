using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Apis
{
/// <summary>
/// Defines functionality to support the GUI for the list of AlysJobs at a Scan.
/// </summary>
public interface IAlysJobStatusApi
    {
        #region functionality
        /// <summary>
        /// Statuses of the analysis jobs at the current scan.
        /// </summary>
        IEnumerable<StatusAlysJob>  GetAlysJobStatuses();
        User         CurrentUser();

        void DeleteAlysJob(int jobID);
        string                      SessionDescriptor();
        SessionType                 SessionType();
        IncuCyteUserPreferences     UserPrefs();
        #endregion functionality
    }
}
