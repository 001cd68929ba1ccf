/*
 * Gives scheduling code the available tray types and the current schedule optics configuration.
 */
namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Domain.VesselWares;
  using Solletra.IncuCyte.Models.Devices.Optics;

  public interface IZoomWinSchedulingHelperApi {
    IEnumerable<TrayType> Trays();
    ScheduleOpticsConfig CurrentScheduleOpticsConfig();
  }
}
