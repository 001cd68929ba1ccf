/*
 * Callbacks through which IncuCyteConnectionProvider reports how a connect-and-login attempt
 * ended; only OnConnectCompleted goes with a returned ConnectState.
 */
using Solletra.IncuCyte.Models.Devices;
using System;

namespace Solletra.IncuCyte.Activities.Connections
{
public interface IIncuCyteConnectionProviderOutcomes
    {
        void OnDeviceError(Models.Devices.DeviceCriticalErrorState val);
        void OnUpdating();
        void OnConnectCompleted(ConnectState val);
        void OnNotConnectable(ConnectState val);
        void OnLoginFailed();
        void OnWebMethodNotFound();
        void OnExceptionPingFailed();
        void OnExceptionPingSucceeded(Exception val);
    }
}
