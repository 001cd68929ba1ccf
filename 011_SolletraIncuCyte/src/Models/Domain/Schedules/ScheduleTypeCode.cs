/*
 * Schedule kinds: repeating or on demand, numbered from one.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules
{
    public enum ScheduleTypeCode
    {
        Repeating   = 0x1,
        OnDemand    = 0x2
    }
}
