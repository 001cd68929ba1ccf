/*
 * Snapshot of a job task result: its status code, its stats state and, for completed tasks only,
 * the states of its channel task results. The generic subclass exposes the channel set as a
 * specific set type by casting the stored base value.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    /// <summary>
    /// Summary description for JobTaskResultState.
    /// </summary>
    public abstract class JobTaskResultState<TAlysChannelTaskResultStateSet> : JobTaskResultState
        where TAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet
    {
        protected JobTaskResultState() { }

        protected JobTaskResultState(JobTaskResult val) : base(val) { }

        public new TAlysChannelTaskResultStateSet ChannelTaskResults
        {
            // Throws InvalidCastException if the stored set is of another type. A null set passes
            // through as null.
            get { return (TAlysChannelTaskResultStateSet)base.ChannelTaskResults; }
            set { base.ChannelTaskResults = value; }
        }
    }

    /// <summary>
    /// Summary description for JobTaskResultState.
    /// </summary>
    public abstract class JobTaskResultState
    {
        public JobTaskStatsState Stats;

        protected JobTaskResultState() { }

        protected JobTaskResultState(JobTaskResult val)
        {
            Status = val.Status.TypeCode;
            // A task without stats gives a null Stats rather than an exception.
            Stats = val.Stats?.ToState();
            // Status and Stats are recorded for every task, but ChannelTaskResults stays null
            // unless the status is Complete.
            if (Status != JobTaskStatusTypeCode.Complete) { return; }
            ChannelTaskResults = val.ChannelTaskResults.ToState();
        }

        public JobTaskStatusTypeCode Status { get; set; }

        public AlysChannelTaskResultStateSet ChannelTaskResults { get; set; }
    }
}
