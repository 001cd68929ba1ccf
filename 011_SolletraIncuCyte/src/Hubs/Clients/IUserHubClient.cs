/*
 * Client callback for software-update warnings, carrying a user name in a WebResponse.
 */
namespace Solletra.IncuCyte.Hubs.Clients {
  using Solletra.IncuCyte.Models.Services;

  public interface IUserHubClient {
    void WarnOfSoftwareUpdate(WebResponse<string> userName);
  }
}
