/*
 * Server hub that returns the current device status on request; IDeviceStatusHubClient receives
 * the pushed changes.
 */
namespace Solletra.IncuCyte.Hubs {
  using System.ComponentModel;

  using Solletra.IncuCyte.Models.Devices;
  using Solletra.IncuCyte.Models.Services;

  [Description("DeviceStatusHub")]
  public interface IDeviceStatusHub {
    [Description("GetCurrentDeviceStatus")]
    WebResponse<DeviceStatusState> GetCurrentDeviceStatus();
  }
}
