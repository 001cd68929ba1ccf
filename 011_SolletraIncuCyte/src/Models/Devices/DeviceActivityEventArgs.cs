/*
 * Wraps one DeviceActivity, set once by the constructor, as an EventArgs event payload.
 */
using System;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceActivityEventArgs : EventArgs
    {
        public DeviceActivityEventArgs(DeviceActivity da)
        {
            Value = da;
        }

        public DeviceActivity Value { get; private set; }
    }
}
