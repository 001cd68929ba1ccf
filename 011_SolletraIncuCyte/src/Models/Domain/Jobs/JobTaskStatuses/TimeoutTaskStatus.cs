/*
 * Job task status for a task that timed out, with "Timeout" as its default description.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.JobTaskStatuses
{
    public class TimeoutTaskStatus : JobTaskStatus
    {
        public override JobTaskStatusTypeCode TypeCode { get { return JobTaskStatusTypeCode.Timeout; } }
        public override string DescriptionDefault { get { return "Timeout"; } }
    }
}
