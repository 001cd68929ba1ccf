/*
 * Holds one simulated vessel's name and its scans, in the order ManualScanner wrote them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.AutomationApi.Implementation;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    public class VesselTestConfig
    {
        public string VesselName;
        public List<ScanTestConfig> Scans = new List<ScanTestConfig>();

        /// <summary>
        /// Lazy projection that BeginScan uses to reject duplicate timestamps.
        /// </summary>
        public IEnumerable<DateTime> AllScans()
        {
            return Scans.Select(x => x.ScanDateTime);
        }
    }
}
