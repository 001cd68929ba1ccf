namespace Solletra.IncuCyte.Apis {
  using Solletra.IncuCyte.Models.Domain.VesselWares;
  using Solletra.IncuCyte.Models.Domain.Users;
  using Solletra.IncuCyte.Models.Devices;

  /// <summary>
  /// Vesselware database update and version query for one device session.
  /// </summary>
  public interface IUpdateVesselwareApi {
    string SessionIdentifier();

    /// <summary>
    /// Update the vesselware database using the provided single-part OpenXML MultiPage .xls file.
    /// The Vesselware Database synchronization is actually done by the application server part of the API,
    /// which immediately kicks off an asynchronous to make changes, releads the SQL database,
    /// and return the status immediately.
    /// </summary>
    /// <param name="vesselWareBytes"></param>
    /// <returns></returns>
    UpdateVesselwareResult UpdateDatabase(byte[] vesselWareBytes);

    /// <summary>
    /// UpdateDatabase returns before the synchronization finishes, so the returned result is only
    /// the starting status.
    /// </summary>
    string DeviceDescriptor();
    User User();
    DeviceActivity DeviceActivity();
    SessionType SessionType();
    /// <summary>
    /// Get the current version of the Vesselware database as listed in master.edpos .Global vesselware_version.
    /// </summary>
    /// <returns></returns>
    string GetVesselWareVersion();
  }
}
