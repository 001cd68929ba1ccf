namespace Solletra.IncuCyte.Apis {
  using Solletra.IncuCyte.Models.Data.UtilityDbLayer;
  using Solletra.IncuCyte.Models.Domain.Users;

  /// <summary>
  /// Client connection, hardware, software, status and usage records written to the usage log.
  /// </summary>
  public interface IUsageLoggerApi {
    #region Real-API methods

    void AddClientConnectEntry(ClientConnectEntry entry);
    void AddClientHardwareEntry(ClientHardwareEntry entry);
    void AddClientSoftwareEntry(ClientSoftwareEntry entry);
    void AddClientStatusEntry(ClientStatusEntry entry);
    void AddUsageEntry(UsageEntry entry);
    /// <summary>
    /// Batch form of AddUsageEntry for sending several records in one call.
    /// </summary>
    void AddUsageEntries(UsageEntries entries);

    #endregion Real-API methods

    #region Archive support

    /// <summary>
    /// Get the usage report.
    /// NOTE: clientGuid "all" is the magic value to get them all.
    /// NOTE: xmlIndent: non-zero values included indenting with the *given width*
    /// </summary>
    /// <param name="clientGuid"></param>
    /// <param name="numberOfRows"></param>
    /// <param name="xmlIndent"></param>
    /// <returns>XML of the database.
    /// Do not use this in code - this is provided for the cross-machine machine-driven DB access synchronization case.
    /// </returns>
    string GetUsageReport(string clientGuid, int numberOfRows, int xmlIndent);

    #endregion Archive support

    /// <summary>
    /// Session queries kept next to the logging calls.
    /// </summary>
    User CurrentUser();
    SessionType SessionType();
  }
}
