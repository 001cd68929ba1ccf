using System;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    /// <summary>
    /// Test data the simulated client needs.
    /// </summary>
    public class AutomationClientTestHelper
    {
        /// <summary>
        /// Scans are identified by their time to the minute, so the seconds are dropped.
        /// </summary>
        public DateTime CreateScanDateTime()
        {
            var now = DateTime.Now;
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0, now.Kind);
        }
    }
}
