/*
 * Server hub that reports whether console users are connected and sends a power-down notification.
 */
namespace Solletra.IncuCyte.Hubs {
  using Solletra.IncuCyte.Models.Devices.PowerDowns;
  using Solletra.IncuCyte.Models.Services;

  public interface IConsoleUserHub {
    WebResponse<bool> AreConsoleUsersConnected();
    WebResponse SendReShutNotification(PowerDownRequest powerDownRequest);
  }
}
