/*
 * Supplies an in-progress ArchJobs view with the user, a session descriptor and accessors to the
 * status and log APIs.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IInProgressArchJobsApi
    {
        User CurrentUser();
        string SessionDescriptor();

        IArchJobStatusApi ArchJobStatusApi();

        ILogControlApi LogControlApi();
    }
}
