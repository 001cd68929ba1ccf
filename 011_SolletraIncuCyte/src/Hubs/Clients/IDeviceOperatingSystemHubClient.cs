namespace Solletra.IncuCyte.Hubs.Clients {
  /// <summary>
  /// The device operating system hub pushes nothing to its clients.
  /// </summary>
  public interface IDeviceOperatingSystemHubClient {
  }
}
