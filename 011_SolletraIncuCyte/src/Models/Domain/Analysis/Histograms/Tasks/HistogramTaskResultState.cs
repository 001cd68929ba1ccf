/*
 * Flat snapshot of a histogram task's outcome, keyed by job and task ID and copied from the task's
 * Result. Stats are converted to JobTaskStatsState, and status is reduced to its type code.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    public class HistogramTaskResultState
    {
        /// <summary>
        /// Without a source task, the status starts as Incomplete.
        /// </summary>
        public HistogramTaskResultState()
        {
            Status = JobTaskStatusTypeCode.Incomplete;
        }

        public HistogramTaskResultState(HistogramTask val)
        {
            SnAssert.NotNull(val);

            var res = val.Result;
            Error = res.Error;
            JobID = val.JobID;
            JobTaskID = val.JobTaskID;
            Stats = new JobTaskStatsState(res.Stats);
            Status = res.Status.TypeCode;
        }

        public string Error;
        public int JobID;
        public int JobTaskID;
        public JobTaskStatsState Stats;
        public JobTaskStatusTypeCode Status;
    }
}
