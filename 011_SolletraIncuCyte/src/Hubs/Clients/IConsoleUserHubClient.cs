/*
 * Client callback matching IConsoleUserHub.SendReShutNotification, with the same PowerDownRequest.
 */
namespace Solletra.IncuCyte.Hubs.Clients {
  using Solletra.IncuCyte.Models.Devices.PowerDowns;

  public interface IConsoleUserHubClient {
    void SendReShutNotification(PowerDownRequest powerDownRequest);
  }
}
