/*
 * Server hub that sends the software-update warning for a user name and reports how many users are
 * connected.
 */
namespace Solletra.IncuCyte.Hubs {
  using System.ComponentModel;

  using Solletra.IncuCyte.Models.Services;

  [Description("UserHub")]
  public interface IUserHub {
    [Description("WarnOfSoftwareUpdate")]
    WebResponse WarnOfSoftwareUpdate(string userName);

    [Description("GetConnectedUserCount")]
    WebResponse<int> GetConnectedUserCount();
  }
}
