/*
 * Reads device temperatures: the latest reading, or readings between start and end with an
 * optional Int32 cap. It declares SessionIdentifier directly instead of inheriting it.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Logs.System;

namespace Solletra.IncuCyte.Apis
{
    public interface ITemperatureMonitorApi
    {
        String DeviceDescriptor();
        IDeviceTemperature GetLatestDeviceTemperature();
        IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end);
        IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end, Int32 maxResults);
        String SessionIdentifier();
    }
}
