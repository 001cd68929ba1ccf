/*
 * Result of applying a schedule: result code, message, details, and a user name tied to a stale
 * schedule.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules
{
    public interface IApplyScheduleResult
    {
        ApplyScheduleResultTypeCode ResultType { get;}
        string StaleScheduleApplyingUserName { get; }
        string Message { get; }
        string Details { get; }
    }
}
