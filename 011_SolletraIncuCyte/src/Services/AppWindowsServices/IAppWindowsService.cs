/*
 * Session-required WCF service contract for host-level control. It shuts down or restarts the host
 * with a force flag, sets the host's dynamic time zone and clock, and restarts, stops or kills
 * hardware control. The time zone, restart and stop calls each take a stop allowance in
 * milliseconds.
 */
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.Win32.DateTimeManagement;
using System;
using System.ServiceModel;

namespace Solletra.IncuCyte.Services.AppWindowsServices
{
  [ServiceContract(SessionMode = SessionMode.Required)]
  public interface IAppWindowsService
  {
    [OperationContract]
    void ShutdownHost(PowerDownRequest request, bool forceShutdown);

    [OperationContract]
    void RestartHost(PowerDownRequest request, bool forceShutdown);

    [OperationContract]
    void SetHostDynamicTimeZone(DynamicTimeZoneInformation tzi, int srStopAllowance_ms);

    [OperationContract]
    void SetHostTime(DateTime dt);

    [OperationContract]
    void RestartHardwareControl(int srStopAllowance_ms);

    [OperationContract]
    void StopHardwareControl(int srStopAllowance_ms);

    [OperationContract]
    void KillHardwareControl();
  }
}
