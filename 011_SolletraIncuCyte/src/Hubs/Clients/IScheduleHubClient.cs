/*
 * Client callback receiving a changed schedule set, the same type that
 * IScheduleHub.GetCurrentScheduleSet returns.
 */
namespace Solletra.IncuCyte.Hubs.Clients {
  using Solletra.IncuCyte.Models.Domain.Schedules;
  using Solletra.IncuCyte.Models.Services;

  public interface IScheduleHubClient {
    void NotifyScheduleChanged(WebResponse<ScheduleSetState> scheduleResponse);
  }
}
