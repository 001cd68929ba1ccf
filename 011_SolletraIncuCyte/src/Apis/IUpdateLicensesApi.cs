namespace Solletra.IncuCyte.Apis {
  using Solletra.IncuCyte.Models.Devices;
  using Solletra.IncuCyte.Models.Devices.Optics;

  /// <summary>
  /// UpdateLicenseApi - Licensing is unified under solletra cpp as of 9/19/2015
  /// </summary>
  public interface IUpdateLicensesApi {
    /// <summary>
    /// Session and device queries alongside the licence update, so callers can check device state
    /// before replacing licences.
    /// </summary>
    string SessionIdentifier();
    DeviceActivity DeviceActivity();
    SessionType SessionType();
    /// <summary>
    /// The licence file and its signature file are passed as separate byte arrays and belong
    /// together as one pair.
    /// </summary>
    void UpdateLicenses(byte[] licenseFile, byte[] licenseSignatureFile);
    ScheduleOpticsConfig CurrentScheduleOpticsConfig();
    IncuCyteUserPreferences UserPrefs();
  }
}
