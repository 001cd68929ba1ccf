/*
 * Minimal job view for scheduling: a nullable ID, a job type and a name.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IScheduleJob
    {
        int? JobID { get; }
        JobType JobType { get; }
        string Name { get; }
    }
}
