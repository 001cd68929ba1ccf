/*
 * Groups five job commands. Every member returns void, and only GetJobDetails takes an argument, a
 * Job.
 */
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Apis
{
    public interface IJobsUtilsApi
    {
        void AddNewProcDef();
        void LaunchNewJob();
        void EditProcDef();
        void EditImageCollection();
        void GetJobDetails(Job job);
    }
}
