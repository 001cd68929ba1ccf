namespace Solletra.IncuCyte.Hubs {
  using System;
  using System.ComponentModel;

  using Solletra.IncuCyte.Models.Services;
  using Solletra.Win32.DateTimeManagement;

  /// <summary>
  /// The 'server-side' interface for the device operating system Signal-R hub: clock, time zone,
  /// restart and shutdown.
  /// </summary>
  [Description("DeviceOperatingSystemHub")]
  public interface IDeviceOperatingSystemHub {
    WebResponse SetDynamicTimeZone(DynamicTimeZoneInformation updatedTimeZone);
    WebResponse SetTime(DateTime updatedDateTime);
    WebResponse Restart(int delayMs);
    WebResponse Shutdown(int delayMs);
  }
}
