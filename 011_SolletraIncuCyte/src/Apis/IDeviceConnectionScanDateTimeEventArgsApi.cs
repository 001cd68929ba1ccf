/*
 * Supplies all scan years, and the scan times for one vessel by ID, for device connection scan
 * date-time event arguments.
 */
using System.Collections.Generic;
using Solletra.Diagnostics;
using System;

namespace Solletra.IncuCyte.Apis
{
    public interface IDeviceConnectionScanDateTimeEventArgsApi
    {
        IEnumerable<int> AllScanYears();
        IEnumerable<DateTime> ScanVesselTimes( int vesselID );
    }
}
