/*
 * Pairs a search-result job with a nullable count of remaining tasks, which stays null when no
 * count is supplied.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public class StatusAlysJob
    {
        public StatusAlysJob()
        {
        }
        public StatusAlysJob(SearchJob job, int? taskCount)
        {
            SearchJob = job;
            RemainingTasks = taskCount;
        }
        public SearchJob SearchJob { get; set; }
        public int? RemainingTasks { get; set; }
    }
}
