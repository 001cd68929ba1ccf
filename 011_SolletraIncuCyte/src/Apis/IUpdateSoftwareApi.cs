namespace Solletra.IncuCyte.Apis {
  using System;

  using Solletra.IncuCyte.Models.Devices;
  using Solletra.IncuCyte.Models.Domain.Users;

  /// <summary>
  /// Manage the process of deploying and activating a new software version in IncuCyte.
  /// This API is run from a Client PC - it is not itself deployed as part of software updates.
  /// This is the Client PC end of things; code in Solletra.IncuCyte.Models controls the software update on the
  /// IncuCyte Controller.
  /// </summary>
  public interface IUpdateSoftwareApi {
    /// <summary>
    /// Client-side control of a controller software update; callers check device activity and the
    /// licence and version checks before calling UpdateSoftware.
    /// </summary>
    DeviceActivity DeviceActivity();

    /// <summary>
    /// Returns the machine name of the Computer running the IncuCyte controller software.
    /// </summary>
    /// <returns></returns>
    string ControllerMachineName();

    /// <summary>
    /// This method returns true if the Client and Controller are on the same computer,
    /// false if they are two machines on the network
    /// </summary>
    /// <returns></returns>
    bool IsClientRunningOnController();

    /// <summary>
    /// Check if the IC Version update is licensed to actually be deployed on this device. This means the current
    /// updater version primary license date is after the current version release date.
    /// As of 11/16/2016, the 7.5.x update was not covered by a Maintenance Agreement in the device_edition_license
    /// column.
    /// </summary>
    /// <param name="updaterMajorReleaseDate"></param>
    /// <returns></returns>
    /// <returns></returns>
    bool IsValidControllerUpdateLicense(DateTime updaterMajorReleaseDate);

    /// <summary>
    /// Check if the IC Version update is newer than the current @Version Global Variable value on the database.
    /// This number has a scheme like 3.0.0 that is encoded in the first two bytes of the executable properties as
    /// shown under Explorer Properties->Version->File Version and is compared against a string acquired from the SP
    /// @Version that looks like 7.0.4.616 with the major version identifier the same in both cases.
    /// </summary>
    /// <param name="updaterVersion"></param>
    /// <returns></returns>
    /// <param name="updaterProductVersion"></param>
    /// <returns></returns>
    bool IsValidControllerUpdateVersion(Version updaterVersion, string updaterProductVersion);

    /// <summary>
    /// Update to a new version of IncuCyte.
    /// The controller must be in 'Standby' state to update.
    /// This API command is only accessable if there is exactly one user allowed on the system.
    /// The user will be downgraded to read-only while the Updater Client runs.
    /// </summary>
    /// <param name="updater">file containing IncuCyte update code to deploy</param>
    /// <param name="signature">file containging updater_signature.txt signature to verify the authenticity of the 
    /// updater file</param>
    /// <param name="configuration"></param>
    /// <returns></returns>
    void UpdateSoftware(byte[] updater, byte[] signature, byte[] configuration);

    /// <summary>
    /// Return a unique identifier for the session.
    /// </summary>
    /// <returns></returns>
    string SessionIdentifier();

    /// <summary>
    /// Used with CurrentUser, which returns a null user for an archive session, so callers must
    /// handle that case.
    /// </summary>
    SessionType SessionType();

    /// <summary>
    /// Return the only current user for the device, or a null user for an archive session.
    /// </summary>
    /// <returns></returns>
    User CurrentUser();
  }
}
