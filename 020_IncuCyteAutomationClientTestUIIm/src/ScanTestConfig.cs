using System;
using System.Collections.Generic;
using Solletra.IncuCyte.AutomationApi.Implementation;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    /// <summary>
    /// This is one simulated scan. ConfluenceDataSet starts out null and is only read once the
    /// incomplete task count reaches 0.
    /// </summary>
    public class ScanTestConfig
    {
        public int VesselID;
        public DateTime ScanDateTime;
        public ScanConfluenceStatus ConfluenceStatus;
        /// <summary>
        /// Nothing shown reads or fills ConfluenceValues.
        /// </summary>
        public List<ConfluenceData> ConfluenceValues = new List<ConfluenceData>();
        public ConfluenceDataSet ConfluenceDataSet;
    }
}
