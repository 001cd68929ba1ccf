/*
 * Wraps a raw DeviceStatusState as a read-only view and turns its activity and drawer codes into
 * one status label. Most properties read the held state on each access, so later changes to that
 * state object show through them. LastScan and NextScanInfo are different: they are built once in
 * the constructor and keep the values they had then. DeviceActivityDescription checks the inputs
 * in a fixed order. Calibration comes first, then drawer states, then the remaining activity
 * codes.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.OSes.IO;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceStatus
    {
        /// <summary>
        /// Kept by reference and never copied, so the forwarding properties always see its current
        /// field values.
        /// </summary>
        private DeviceStatusState State;

        private ScanDateTime _LastScan;
        private DeviceStatusNextScanInfo _NextScanInfo;

        public DeviceStatus(DeviceStatusState s)
        {
            // The state is required, because its members are read right after this check.
            SnAssert.NotNull(s);
            State = s;
            // Both wrappers are created once here, so a later change to s.LastScan or
            // s.NextScanInfo does not reach LastScan or NextScanInfo.
            _LastScan = ScanDateTime.Create(s.LastScan);
            // A null NextScanInfo is still wrapped; the wrapper then leaves its properties at
            // their defaults.
            _NextScanInfo = new DeviceStatusNextScanInfo(s.NextScanInfo);
        }

        public DeviceActivityTypeCode DeviceActivity {get {return State.DeviceActivity;}}
        public bool IsAutomationMode { get { return State.IsAutomationMode; } }
        public DrawerStatusTypeCode DrawerStatus { get { return State.DrawerStatus; } }
        public DiskUsage DiskUsage { get { return State.DiskUsage; } }
        public Nullable<int> PercentageComplete {get {return State.PercentageComplete;}}
        public Nullable<int> TimeToComplete {get {return State.TimeToComplete;}}
        public Int64 DatabaseUsage {get {return State.DatabaseUsage;}}
        public ScanDateTime LastScan {get {return _LastScan;}}
        public DateTime DateTime { get {return State.DateTime; }}
        public DeviceStatusNextScanInfo NextScanInfo { get {return _NextScanInfo;}}
        /// <summary>
        /// The state stores a concrete DeviceTemperature, which is exposed here only through its
        /// interface.
        /// </summary>
        public IDeviceTemperature Temperature {get {return State.Temperature; }}

        public string DeviceActivityDescription
        {
            get
            {
                // The suffix is added only for a positive percentage. A null value makes the
                // lifted comparison false, so 45 gives "(45%)" while 0 or null gives an empty
                // suffix.
                var completionMessage = PercentageComplete > 0 && PercentageComplete.HasValue ? string.Format("({0}%)", PercentageComplete) : string.Empty;
                // Calibration is checked before the drawer, so a calibrating device reports
                // "Calibrating (n%)" even when its drawer is open.
                if (this.DeviceActivity.ToDeviceActivity() is CalibrationActivity) { return "Calibrating " + completionMessage; }

                // An open, opening, closing or unknown drawer overrides every activity code below.
                // Any other drawer status falls through to the activity switch.
                switch (DrawerStatus)
                {
                    case DrawerStatusTypeCode.Open: return "Drawer Open";
                    case DrawerStatusTypeCode.Opening: return "Drawer Opening";
                    case DrawerStatusTypeCode.Closing: return "Drawer Closing";
                    case DrawerStatusTypeCode.Unknown: return "Drawer Error";
                }

                // Several codes share one label, each with the same progress suffix. For example,
                // the three spatial confirm tests and the optics test all give "Testing", and
                // stitching gives "Processing (80%)" at 80 percent.
                switch (this.DeviceActivity)
                {
                    case DeviceActivityTypeCode.Idle: return "Ready To Scan";
                    case DeviceActivityTypeCode.WarmingUp: return "Warming Up " + completionMessage; 
                    case DeviceActivityTypeCode.Restarting: return "Restarting";
                    case DeviceActivityTypeCode.ActivityPaused: return "Activity Paused";
                    case DeviceActivityTypeCode.DeviceError: return "Device Error";
                    case DeviceActivityTypeCode.FrontPanelOpen: return "Front Panel Open";
                    case DeviceActivityTypeCode.OpticsMismatchError: return "Optics Mismatch Error";
                    case DeviceActivityTypeCode.LampHouseMismatchError: return "Phase Lamp Mismatch";
                    case DeviceActivityTypeCode.Updating: return "Updating";
                    case DeviceActivityTypeCode.DiskFull: return "Disk Full";
                    case DeviceActivityTypeCode.DiskNearlyFull: return "Disk Nearly Full";
                    case DeviceActivityTypeCode.DatabaseFull: return "Database Full";
                    case DeviceActivityTypeCode.DatabaseNearlyFull: return "Database Nearly Full";
                    case DeviceActivityTypeCode.OpticsTest: return "Testing " + completionMessage;
                    case DeviceActivityTypeCode.FrontSpatialConfirmTest: return "Testing " + completionMessage;
                    case DeviceActivityTypeCode.MiddleSpatialConfirmTest: return "Testing " + completionMessage;
                    case DeviceActivityTypeCode.RearSpatialConfirmTest: return "Testing " + completionMessage;
                    case DeviceActivityTypeCode.Scanning: return string.Format("Scanning {0}", completionMessage);
                    case DeviceActivityTypeCode.PrintingVesselMarks: return string.Format("Marking {0}", completionMessage);
                    case DeviceActivityTypeCode.SelfTest: return string.Format("Self Test {0}", completionMessage);
                    case DeviceActivityTypeCode.GatheringMetrics: return "Processing " + completionMessage;
                    case DeviceActivityTypeCode.StitchingImages: return "Processing " + completionMessage;
                    case DeviceActivityTypeCode.BadControllerFan: return "Bad Controller Fan";
                    case DeviceActivityTypeCode.HighCpuTemp: return "High CPU Temperature";
                    case DeviceActivityTypeCode.HighPchTemp: return "High PCH Temperature";
                    case DeviceActivityTypeCode.RaidDegraded: return "Disk Degraded";
                    case DeviceActivityTypeCode.RaidOffline: return "Disk Offline";
                    case DeviceActivityTypeCode.RaidRebuilding: return "Disk Rebuilding";
                    // An activity code not listed here gives an empty label instead of throwing an
                    // exception.
                    default: return string.Empty;
                }
            }
        }
    }
}
