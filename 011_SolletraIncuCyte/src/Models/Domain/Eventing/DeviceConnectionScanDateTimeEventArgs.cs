/*
 * Event arguments that pair a connection API object with a ScanDateTime. The constructor passes
 * both to SnAssert.NotNull, and the private setters mean the values are set only there.
 */
using System;

using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Eventing
{
    public class DeviceConnectionScanDateTimeEventArgs: EventArgs
    {
        public DeviceConnectionScanDateTimeEventArgs(IDeviceConnectionScanDateTimeEventArgsApi aApi, ScanDateTime aScanDateTime)
        {
            SnAssert.NotNull(aApi, aScanDateTime);
            Api = aApi;
            ScanDateTime = aScanDateTime;
        }

        public IDeviceConnectionScanDateTimeEventArgsApi Api { get; private set; }

        public ScanDateTime ScanDateTime { get; private set; }  
    }
}
