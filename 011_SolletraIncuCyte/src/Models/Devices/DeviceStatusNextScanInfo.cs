/*
 * Holds the next planned scan time, the user who set it, and when it was changed, all taken from
 * an optional state object. NextScan can be replaced later through SetNextScan.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceStatusNextScanInfo
    {
        public DeviceStatusNextScanInfo(DeviceStatusNextScanInfoState s)
        {
            // With a null state, all three properties stay at their default values.
            if (s != null)
            {
                NextScan = new ScanDateTime(s.NextScan);
                UserName = s.UserName;
                LastModified = new SnDateTime(s.LastModified);
            }
        }

        public ScanDateTime NextScan { get; private set;}
        public string UserName {get; private set;}
        public SnDateTime LastModified {get;private set;}

        /// <summary>
        /// Replaces only NextScan. UserName and LastModified keep their earlier values.
        /// </summary>
        public void SetNextScan(DateTime nextScan)
        {
            NextScan = new ScanDateTime(nextScan);
        }
    }
}
