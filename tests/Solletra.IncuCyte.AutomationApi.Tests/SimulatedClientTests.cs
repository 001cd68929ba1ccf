/*
 * Drives the in-memory automation client through its IAutomationClient interface, using the same
 * object's ManualScanner and TestConfig to push it along and look inside. One test walks a scan
 * from BeginScan through acquisition to finished confluence analysis, checking device status and
 * results between steps. The others check that two vessels get distinct IDs and that a
 * documentation update without a note keeps the notes already stored.
 */
using System;
using System.Linq;
using IncuCyteAutomationClientTestUI.Implementations.ReferenceTest;
using Xunit;

namespace Solletra.IncuCyte.AutomationApi.Tests
{
    /// <summary>
    /// 020's in-memory client and its ManualScanner steps.
    /// </summary>
    public class SimulatedClientTests
    {
        [Fact]
        public void ManualScannerStepsTakeAScanFromBeginToConfluence()
        {
            var sim = new AutomationClientTest();
            IAutomationClient client = sim;
            // At this point automation mode is off and no vessel 10 exists, and BeginScan throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => client.BeginScan(10));

            client.EnableAutomationMode();
            var vesselID = client.CreateVessel("plate", 0, 0);
            // BeginScan on a fresh vessel returns 0, the value later passed as the scan argument
            // to GetScanConfluence, GetRelativeScanTime and the other per-scan calls.
            Assert.Equal(0, client.BeginScan(vesselID));

            // The ManualScanner steps are called in their numbered order, each moving the pending
            // scan one stage on; the assertions between them check what the client reports after
            // each stage.
            sim.ManualScanner.Step1_ToScanning();
            Assert.Equal(DeviceActivityCode.Scanning, client.GetDeviceStatus().Activity);
            // A second scan cannot begin while the device scans.
            Assert.Throws<InvalidOperationException>(() => client.BeginScan(vesselID));
            sim.ManualScanner.Step2_ToScanning33();
            sim.ManualScanner.Step3_ToScanning66();
            Assert.Equal(66, client.GetDeviceStatus().ActivityPercentComplete);
            sim.ManualScanner.Step4_DoneScanning();
            sim.ManualScanner.Step5_WriteScan();
            // The scan counts only after Step5 writes it, and its confluence is still empty then;
            // a null value list is treated as empty.
            Assert.Equal(1, client.GetScanCount(vesselID));
            Assert.Empty(client.GetScanConfluence(vesselID, 0).AllConfluenceValues ?? new IConfluenceData[0]);
            sim.ManualScanner.Step6_32AnalysiTasksDone();
            sim.ManualScanner.Step7_64AnalysiTasksDone();
            // After 64 tasks are done, 32 remain incomplete, which matches the 96 confluence
            // values the finished analysis gives.
            Assert.Equal(32, client.GetScanConfluenceStatus(vesselID, 0).IncompleteTaskCount);
            sim.ManualScanner.Step8_AnalysisDone();

            var confluence = client.GetScanConfluence(vesselID, 0);
            // 96 values, 16 of them without a value, and image B3-2 holding exactly 0.232.
            Assert.Equal(96, confluence.AllConfluenceValues.Count());
            Assert.Equal(16, confluence.AllConfluenceValues.Count(v => v.Value == null));
            Assert.Equal(0.232f, confluence.AllConfluenceValues.Single(v => v.Image == "B3-2").Value);
            // The first scan sits at relative time zero, and its absolute time has a seconds part
            // of 0.
            Assert.Equal(TimeSpan.Zero, client.GetRelativeScanTime(vesselID, 0));
            Assert.Equal(0, client.GetAbsoluteScanTime(vesselID, 0).Second);
            // The steps need a pending scan.
            Assert.Throws<InvalidOperationException>(() => sim.ManualScanner.Step1_ToScanning());
        }

        [Fact]
        public void ASecondVesselGetsItsOwnIDAndLeavesTheFirstInPlace()
        {
            var sim = new AutomationClientTest();
            IAutomationClient client = sim;

            // Vessels are created here without EnableAutomationMode, so creating a vessel does not
            // need automation mode.
            var first = client.CreateVessel("first plate", 0, 0);
            var second = client.CreateVessel("second plate", 0, 0);

            Assert.NotEqual(first, second);
            Assert.Equal("first plate", sim.TestConfig.VesselByVesselID[first].VesselName);
            Assert.Equal("second plate", sim.TestConfig.VesselByVesselID[second].VesselName);
        }

        [Fact]
        public void AnUpdateWithNoNoteAdditionKeepsTheExistingNotes()
        {
            IAutomationClient client = new AutomationClientTest();
            var vesselID = client.CreateVessel("plate", 0, 0);
            // The two-argument overload adds a note, giving the one-argument update below notes to
            // keep.
            client.UpdateVesselDocumentation(client.GetVesselDocumentation(vesselID), "seeded on Monday");

            var doc = client.GetVesselDocumentation(vesselID);
            doc.Passage = 3;
            // Only Passage changes; the update passes no note addition, and the note added before
            // must still be in Notes afterwards.
            client.UpdateVesselDocumentation(doc);

            Assert.Contains("seeded on Monday", client.GetVesselDocumentation(vesselID).Notes);
            Assert.Equal(3, client.GetVesselDocumentation(vesselID).Passage);
        }
    }
}
