/*
 * Simulates an automation server in memory so a client UI can be exercised against it. Server
 * calls read and write a shared AutomationClientTestConfig holding the mode flag, drawer state,
 * device status, and the vessels with their scans. Commands that would act on the instrument first
 * require automation mode, while status reads do not. BeginScan starts a scan, and ManualScanner
 * steps then advance it, appending the scan and its confluence results to the same config the scan
 * queries read. Vessel documentation lives in a separate per-instance dictionary and is created on
 * first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra;
using Solletra.IncuCyte.AutomationApi;
using Solletra.IncuCyte.AutomationApi.Implementation;
using Solletra.Reflections;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    /// <summary>
    /// Class for testing registration switch and UI behavior. More complete and realistic implementation
    /// of application interface behavior.
    /// </summary>
    public class AutomationClientTest : IAutomationClient
    {
        /// <summary>
        /// Documentation per vessel ID, kept apart from TestConfig.VesselByVesselID, so any integer
        /// ID can have documentation whether or not a vessel exists.
        /// </summary>
        private Dictionary<int, IVesselDocumentation> DocByVid;

        public AutomationClientTest()
        {
            TestConfig = new AutomationClientTestConfig();
            ManualScanner = new ManualScanner(this);
            DocByVid = new Dictionary<int, IVesselDocumentation>();

            DeviceDescriptor = "localhost";
            UserName = "JoeUser";
            ClientVersion = SnAssembly.GetCurrentProductVersion().ToString();
            // Server and client report the same product version, so a caller comparing them sees a
            // match.
            ServerVersion = ClientVersion;
        }

        #region Test Configuration Interface
        public AutomationClientTestConfig TestConfig { get; private set; }
        public ManualScanner ManualScanner { get; private set; }
        #endregion

        #region Implementation of IAutomationClient
        public string DeviceDescriptor { get; set; }
        public string UserName { get; set; }
        public string ClientVersion { get; set; }
        public string ServerVersion { get; set; }
        public string Description
        {
            get
            {
                // Uses the runtime type, so a subclass reports its own full name.
                return this.GetType().FullName;
            }
        }

        #region Server Services
        /// <summary>
        /// Reading or toggling the mode is never guarded, and toggling it is the only way to lift
        /// the check in AssertIsAutomationMode.
        /// </summary>
        bool IAutomationClient.GetIsAutomationModeEnabled()
        {
            return TestConfig.IsAutomationMode;
        }

        void IAutomationClient.DisableAutomationMode()
        {
            TestConfig.IsAutomationMode = false;
        }

        void IAutomationClient.EnableAutomationMode()
        {
            TestConfig.IsAutomationMode = true;
        }

        /// <summary>
        /// Only checks the mode and changes no state, so DeviceStatus stays as ManualScanner last
        /// left it.
        /// </summary>
        void IAutomationClient.StopActivity()
        {
            AssertIsAutomationMode();
        }

        void IAutomationClient.RestartIncuCyte()
        {
            AssertIsAutomationMode();
        }

        /// <summary>
        /// Drawer and device status reads work outside automation mode; only OpenDrawer and
        /// CloseDrawer are guarded.
        /// </summary>
        DrawerStateCode IAutomationClient.GetDrawerState()
        {
            return TestConfig.DrawerState;
        }

        void IAutomationClient.OpenDrawer()
        {
            AssertIsAutomationMode();
            TestConfig.DrawerState = DrawerStateCode.Open;
        }

        void IAutomationClient.CloseDrawer()
        {
            AssertIsAutomationMode();
            TestConfig.DrawerState = DrawerStateCode.Closed;
        }

        IDeviceStatus IAutomationClient.GetDeviceStatus()
        {
            return TestConfig.DeviceStatus;
        }
        #endregion

        #region Vessel Services
        /// <summary>
        /// IDs begin at 10 and then go one above the largest key. Keys {} or {3} give 10, keys {10}
        /// give 11 and keys {10, 12} give 13. The source vessel and analysis definition arguments
        /// are ignored.
        /// </summary>
        int IAutomationClient.CreateVessel(string vesselName, int sourceVesselID, int sourceAnalysisDefinitionID)
        {
            var testBaseVesselID = 10;

            var largestVesselID = 0;
            if (TestConfig.VesselByVesselID.Keys.Any())
            {
                largestVesselID = TestConfig.VesselByVesselID.Keys.Select(v => v).Max();
            }

            // A new vessel starts with no scans, so GetScanCount returns 0 and the first BeginScan
            // returns index 0.
            var vc = new VesselTestConfig
            {
                VesselName = vesselName,
            };

            var vesselID = (largestVesselID >= testBaseVesselID) ? largestVesselID + 1 : testBaseVesselID;
            TestConfig.VesselByVesselID[vesselID] = vc;
            
            return vesselID;
        }

        IVesselDocumentation IAutomationClient.GetVesselDocumentation(int vesselID)
        {
            // The first read for an ID creates documentation whose Name and CellType are the ID as
            // text and whose Passage is the ID, e.g. ID 12 gives Name "12" and Passage 12. Later
            // reads return that same stored instance, so edits to it persist even without
            // UpdateVesselDocumentation.
            if (!DocByVid.ContainsKey(vesselID))
            {
                var s = vesselID.ToString();
                var doc = new VesselDocumentationTest
                {
                    CellType = s,
                    Name = s,
                    Passage = vesselID,
                    VesselID = vesselID,
                };
                DocByVid[vesselID] = doc;
            }
            return DocByVid[vesselID];
        }

        /// <summary>
        /// Stores a new copy, so later changes to the caller's object do not reach the stored
        /// documentation. The copy keeps the existing notes, with the addition prefixed when one is
        /// given.
        /// </summary>
        void IAutomationClient.UpdateVesselDocumentation(IVesselDocumentation value, string noteAdditionOptional)
        {
            SnAssert.NotNull(value);

            var copy = new VesselDocumentationTest();
            copy.CellType = value.CellType;
            copy.Name = value.Name;
            copy.Notes = value.Notes;
            if (!string.IsNullOrWhiteSpace(noteAdditionOptional))
            {
                copy.Notes = Solletra.IncuCyte.Models.Domain.Vessels.VesselDocumentation.CreatePrefixedNote("SomeAutomationUser", noteAdditionOptional, value.Notes);
            }
            copy.Passage = value.Passage;
            copy.VesselID = value.VesselID;

            // Stored under value.VesselID, replacing any cached entry, so the next
            // GetVesselDocumentation for that ID returns this copy.
            DocByVid[value.VesselID] = copy;
        }
        #endregion

        #region Scanning
        int IAutomationClient.BeginScan(int vesselID)
        {
            // We could mock the DeviceStatusProvider to always respond with some DeviceStatus instead of duplicating this stuff.
            // But this is another legal implementation we can test and that is allowed on the interface.
            AssertIsAutomationMode();
            // Whether a scan may start depends on the shared DeviceStatus, which the ManualScanner
            // steps change.
            if (!TestConfig.DeviceStatus.Activity.CanBeginScan())
            {
                var msg = string.Format("{0} prohibited during activity {1}.", "BeginScan", TestConfig.DeviceStatus.Activity);
                throw new System.InvalidOperationException(msg);
            }

            // Get and validate vessel.
            var vc = TestConfig.VesselByVesselID[vesselID];
            // The scan is not stored yet: Step0_BeginScan only prepares it and Step5_WriteScan
            // appends it. The count returned here, e.g. 2 with two written scans, is therefore the
            // index the new scan takes once written.
            AssertVessel(vc, vesselID);

            // Prepare for scan. Later, the user interface should proceed with ManualScanner.Step2_ToScanning*.
            this.ManualScanner.Step0_BeginScan(vesselID, vc.AllScans());

            // This server implementation uses a zero-based scan index, but does not guarantee that behavior.
            return vc.Scans.Count();
        }

        int IAutomationClient.GetScanCount(int vesselID)
        {
            // Get and validate vessel.
            var vc = TestConfig.VesselByVesselID[vesselID];
            AssertVessel(vc, vesselID);

            // Counts only written scans; a scan between BeginScan and Step5_WriteScan is not
            // included.
            return vc.Scans.Count();
        }

        DateTime IAutomationClient.GetAbsoluteScanTime(int vesselID, int scanIndex)
        {
            // Get and validate vessel.
            var vc = TestConfig.VesselByVesselID[vesselID];
            AssertVessel(vc, vesselID);

            // The absolute time is the stamp assigned in Step0_BeginScan.
            return GetScanTestConfig(vesselID, scanIndex).ScanDateTime;
        }

        TimeSpan IAutomationClient.GetRelativeScanTime(int vesselID, int scanIndex)
        {
            // Get and validate vessel.
            var vc = TestConfig.VesselByVesselID[vesselID];
            AssertVessel(vc, vesselID);

            // Get and validate scan.
            var sc = GetScanTestConfig(vesselID, scanIndex);

            // Measured from the earliest scan regardless of list order. With scans at 10:00 and
            // 10:30, the later one gives 30 minutes and the earliest gives zero.
            var first = GetFirstScanTime(vesselID);
            return (sc.ScanDateTime - first);
        }

        IScanConfluenceStatus IAutomationClient.GetScanConfluenceStatus(int vesselID, int scanIndex)
        {
            var sc = GetScanTestConfig(vesselID, scanIndex);
            return sc.ConfluenceStatus;
        }

        IConfluenceDataSet IAutomationClient.GetScanConfluence(int vesselID, int scanIndex)
        {
            var sc = GetScanTestConfig(vesselID, scanIndex);
            // While any analysis task is incomplete, an empty data set is returned in place of the
            // stored one, which Step8_AnalysisDone fills only once all 96 tasks are done.
            if (sc.ConfluenceStatus.IncompleteTaskCount > 0)
            {
                return new ConfluenceDataSet();
            }
            return sc.ConfluenceDataSet;
        }
        #endregion
        #endregion

        #region  Assertion
        private void AssertIsAutomationMode()
        {
            if (!TestConfig.IsAutomationMode)
            {
                throw new System.InvalidOperationException("Not automation mode");
            }
        }

        private void AssertVessel(object val, int vesselID)
        {
            if (val == null)
            {
                throw new System.InvalidOperationException(string.Format("Vessel {0}={1} not found", "vesselID", vesselID));
            }
        }

        private void AssertScan(object val, int vesselID, int scanIndex)
        {
            if (val == null)
            {
                throw new System.InvalidOperationException(string.Format("Scan {0}={1}, {2}={3} not found", "vesselID", vesselID, "scanIndex", scanIndex));
            }
        }

        private ScanTestConfig GetScanTestConfig(int vesselID, int scanIndex)
        {
            var vc = TestConfig.VesselByVesselID[vesselID];
            AssertVessel(vc, vesselID);

            // ElementAtOrDefault yields null for an index below zero or past the end, so
            // AssertScan turns e.g. index 3 of three scans into an InvalidOperationException.
            var sc = vc.Scans.ElementAtOrDefault(scanIndex);
            AssertScan(sc, vesselID, scanIndex);

            return sc;
        }
        
        private DateTime GetFirstScanTime(int vesselID)
        {
            // Get and validate vessel.
            var vc = TestConfig.VesselByVesselID[vesselID];
            AssertVessel(vc, vesselID);

            // Orders by time rather than relying on list order. An empty list would give
            // DateTime.MinValue, but GetRelativeScanTime first confirms the scan exists.
            return vc.Scans.Select(s => s.ScanDateTime).OrderBy(s => s).FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// Fixed API version strings, separate from the product versions set in the constructor.
        /// </summary>
        public string GetClientApiVersion()
        {
            return "1.0.0";
        }

        public string GetServerApiVersion()
        {
            return "1.0.0";
        }
    }
}
