/*
 * Drives one simulated scan through numbered steps, changing the owning client's shared test
 * config. Step0_BeginScan creates the pending scan, and every later step requires it and throws
 * otherwise. Steps 1 to 4 move DeviceStatus through Scanning at 1, 33 and 66 percent and back to
 * Idle. Step5_WriteScan appends the scan to its vessel with 96 pending analysis tasks, steps 6 and
 * 7 advance those counts, and Step8_AnalysisDone writes the confluence results and clears the
 * pending scan. Beyond requiring a pending scan, the steps do not check each other's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.AutomationApi;
using Solletra.IncuCyte.AutomationApi.Implementation;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    public class ManualScanner
    {
        private AutomationClientTest Client;
        /// <summary>
        /// The pending scan between Step0_BeginScan and Step8_AnalysisDone; null outside that span.
        /// </summary>
        private ScanTestConfig CurrentScan;

        public ManualScanner(AutomationClientTest client)
        {
            Client = client;
        }

        public void Step0_BeginScan(int vesselID, IEnumerable<DateTime> existingVesselScanDateTimes)
        {
            // Reset.
            CurrentScan = null;

            // Compute and validate scan date-time.
            var helper = new AutomationClientTestHelper();
            var now = helper.CreateScanDateTime();
            // Rejects a stamp equal to one of the vessel's existing scans. Since CurrentScan was
            // cleared above, a rejection leaves no pending scan, and later steps throw until a
            // Step0 succeeds.
            if (existingVesselScanDateTimes.Contains(now))
            {
                throw new System.InvalidOperationException(string.Format("{0} already exists. Please wait until the current minute ellapses and then repeat your scan.", now));
            }

            CurrentScan = new ScanTestConfig
            {
                VesselID = vesselID,
                ScanDateTime = now,
            };
        }

        public void Step1_ToScanning()
        {
            AssertCurrentScan();
            Client.TestConfig.DeviceStatus.Activity = DeviceActivityCode.Scanning;
            Client.TestConfig.DeviceStatus.ActivityPercentComplete = 1;
        }

        public void Step2_ToScanning33()
        {
            AssertCurrentScan();
            Client.TestConfig.DeviceStatus.Activity = DeviceActivityCode.Scanning;
            Client.TestConfig.DeviceStatus.ActivityPercentComplete = 33;
        }

        public void Step3_ToScanning66()
        {
            AssertCurrentScan();
            Client.TestConfig.DeviceStatus.Activity = DeviceActivityCode.Scanning;
            Client.TestConfig.DeviceStatus.ActivityPercentComplete = 66;
        }

        // 4
        public void Step4_DoneScanning()
        {
            AssertCurrentScan();
            Client.TestConfig.DeviceStatus.Activity = DeviceActivityCode.Idle;
            Client.TestConfig.DeviceStatus.ActivityPercentComplete = null;
        }

        // 5
        public void Step5_WriteScan()
        {
            AssertCurrentScan();

            // Add unanalyzed confluence.
            CurrentScan.ConfluenceStatus = new ScanConfluenceStatus
            {
                CompleteTaskCount = 0,
                IncompleteTaskCount = 96,
            };

            // The vessel's list holds the CurrentScan object itself, so steps 6 to 8 still reach
            // the stored scan through CurrentScan.
            Client.TestConfig.VesselByVesselID[CurrentScan.VesselID].Scans.Add(CurrentScan);
        }

        // 6
        public void Step6_32AnalysiTasksDone()
        {
            AssertCurrentScan();
            // Needs Step5_WriteScan first, since ConfluenceStatus is only assigned there.
            var csv = CurrentScan.ConfluenceStatus;
            csv.CompleteTaskCount = 32;
            csv.IncompleteTaskCount = 64;
        }

        // 7
        public void Step7_64AnalysiTasksDone()
        {
            AssertCurrentScan();
            var csv = CurrentScan.ConfluenceStatus;
            csv.CompleteTaskCount = 64;
            csv.IncompleteTaskCount = 32;
        }

        // 8
        public void Step8_AnalysisDone()
        {
            AssertCurrentScan();

            // It would be nice if all test data generation could be centralized,
            // but there is inherently quite a bit of variability.
            // We want to test a wide range of more or less valid data.

            // Add confluence data.
            var csv = CurrentScan.ConfluenceStatus;
            csv.CompleteTaskCount = 96;
            csv.IncompleteTaskCount = 0;
            // Four rows by six columns by four images gives 96 entries, one per analysis task.
            foreach (var row in new char[] { 'A', 'B', 'C', 'D' })
            {
                for (var col = 1; col < 7; col++)
                {
                    for (var x = 1; x < 5; x++)
                    {
                        var val = new ConfluenceData
                        {
                            // Images are named like A1-1 ... A6-4, B1-1, etc.
                            Image = string.Format("{0}{1}-{2}", row, col, x),
                        };
                        if (col != 6)
                        {
                            // The row letter minus 64 gives 1 for A, so A1-1 is 111 and becomes
                            // 0.111. The largest value, D5-4, is 454, so the cap at 1 is not
                            // reached.
                            var digits = (row - 64) * 100 + (col * 10) + x;
                            val.Value = Math.Min(digits / 1000f, 1f);
                        }
                        else
                        {
                            # region Simulate undetermined confluence value in col 6.
                            val.Value = null;
                            # endregion
                        }

                        // Finallly, the thing we've been waiting for...
                        CurrentScan.ConfluenceValues.Add(val);
                    }
                }
            }
            // The mean skips the 16 null column-6 entries. Over the other 80 it is about 0.2825,
            // since rows average 2.5, columns 3 and images 2.5.
            CurrentScan.ConfluenceDataSet = new ConfluenceDataSet
            {
                AllConfluenceValues = CurrentScan.ConfluenceValues,
                MeanVesselConfluence = CurrentScan.ConfluenceValues.Where(v => v.Value.HasValue).Average(v => v.Value.Value),
            };

            // Reset.
            CurrentScan = null;
        }

        private void AssertCurrentScan()
        {
            if (CurrentScan == null)
            {
                throw new System.InvalidOperationException("The current operation is invalid because there is no CurrentScan.");
            }
        }
    }
}
