/*
 * Gives a timeline the next scan time as a read-only property, plus device activity and the clock
 * difference.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface ITimelineApi
    {
        ScanDateTime NextScan{get;}
        Solletra.IncuCyte.Models.Devices.DeviceActivity DeviceActivity();
        TimeSpan ClockDiff();

    }
}
