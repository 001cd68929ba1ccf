namespace Solletra.IncuCyte.Hubs {
  using System.ComponentModel;

  using Solletra.IncuCyte.Models.Domain.Schedules;
  using Solletra.IncuCyte.Models.Services;

  /// <summary>
  /// The 'server-side' interface for the Schedule Signal-R hub.
  /// </summary>
  [Description("ScheduleHub")]
  public interface IScheduleHub {
    /// <summary>
    /// Initial pull; later changes arrive through IScheduleHubClient.NotifyScheduleChanged.
    /// </summary>
    [Description("GetCurrentScheduleSet")]
    WebResponse<ScheduleSetState> GetCurrentScheduleSet();
  }
}
