/*
 * Client callback receiving a changed device status as a WebResponse-wrapped DeviceStatusState.
 */
namespace Solletra.IncuCyte.Hubs.Clients {
  using Solletra.IncuCyte.Models.Devices;
  using Solletra.IncuCyte.Models.Services;

  public interface IDeviceStatusHubClient {
    void NotifyDeviceStatusChanged(WebResponse<DeviceStatusState> statusResponse);
  }
}
