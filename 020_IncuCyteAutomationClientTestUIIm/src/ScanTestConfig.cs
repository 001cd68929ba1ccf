/*
 * Holds one simulated scan: its vessel, timestamp, analysis status and confluence results.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.AutomationApi.Implementation;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    public class ScanTestConfig
    {
        public int VesselID;
        public DateTime ScanDateTime;
        /// <summary>
        /// Null until Step5_WriteScan; ConfluenceDataSet stays null until Step8_AnalysisDone.
        /// </summary>
        public ScanConfluenceStatus ConfluenceStatus;
        /// <summary>
        /// ManualScanner.Step8_AnalysisDone fills it and hands it on as ConfluenceDataSet.
        /// </summary>
        public List<ConfluenceData> ConfluenceValues = new List<ConfluenceData>();
        public ConfluenceDataSet ConfluenceDataSet;
    }
}
