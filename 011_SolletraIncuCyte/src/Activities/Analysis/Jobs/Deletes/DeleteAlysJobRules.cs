/*
 * Decides whether a user may delete an analysis job by combining the permission level, whether the
 * deleter created the job, the session type and the job ID into one boolean.
 */
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Activities.Analysis.Jobs.Deletes
{

public static class DeleteAlysJobRules
    {
        #region Business rules
        public static bool CanDeleteJob(UserPermissionLevel pl, bool deleterIsCreator, SessionType st, int jobID)
        {
            // All three parts must hold. Example: a non-admin creator whose level allows job
            // deletes, in a session that considers job IDs, passes only when jobID is at least
            // ArchiveDbAppendSeed.
            bool result = pl.CanDeleteAnalysisJob
                            &&
                                (pl.IsAdmin || deleterIsCreator)
                            &&
                            (                                                                                               // mainline  OR
                                false == st.DeleteAlysConsidersAlysJobID                                                    //      device, demo, ArchiveJobDB
                                ||
                                false == (jobID < IncuCyteConstants.ArchiveDemo.ArchiveDbAppendSeed)
                            );

            return result;
        }
        #endregion Business rules
    }
}
