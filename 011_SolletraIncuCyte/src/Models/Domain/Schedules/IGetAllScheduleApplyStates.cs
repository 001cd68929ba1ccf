/*
 * Returns the apply state of the repeating schedule and of the on-demand schedule.
 */
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;

namespace Solletra.IncuCyte.Models.Domain.Schedules
{
    public interface IGetAllScheduleApplyStates
    {
        RepeatingScheduleState GetRepeatingSchedule();
        OnDemandScheduleState GetOnDemandSchedule();
    }
}
