/*
 * Job task status for a task the system failed, described by default as "Failed by system".
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.JobTaskStatuses
{
    public class FailedBySystemTaskStatus : JobTaskStatus
    {
        public override JobTaskStatusTypeCode TypeCode { get { return JobTaskStatusTypeCode.FailedBySystem; } }
        public override string DescriptionDefault { get { return "Failed by system"; } }
    }
}
