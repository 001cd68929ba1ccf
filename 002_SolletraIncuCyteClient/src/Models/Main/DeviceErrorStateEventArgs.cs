using System;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Client.Models.Main
{
    /// <summary>
    /// The critical error state a device reported when a connect was attempted.
    /// </summary>
    public class DeviceErrorStateEventArgs : EventArgs
    {
        public DeviceErrorStateEventArgs(DeviceCriticalErrorState errorState)
        {
            ErrorState = errorState;
        }

        public DeviceCriticalErrorState ErrorState { get; private set; }
    }
}
