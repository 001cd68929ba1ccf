/*
 * Same status callback as IDeviceStatusHubClient, plus a DeviceStatusChanged event that carries
 * the unwrapped DeviceStatusState.
 */
namespace Solletra.IncuCyte.Hubs.Clients {
  using System;

  using Solletra.IncuCyte.Models.Devices;
  using Solletra.IncuCyte.Models.Services;

  public interface IDeviceStatusHubClientWithEvents {
    void NotifyDeviceStatusChanged(WebResponse<DeviceStatusState> statusResponse);

    event EventHandler<DeviceStatusState> DeviceStatusChanged;
  }
}
