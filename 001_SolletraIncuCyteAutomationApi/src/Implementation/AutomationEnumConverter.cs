using Solletra.IncuCyte.Models.Devices;
using System;

namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    /// <summary>
    /// Maps the instrument's internal drawer and activity enums onto the public codes exposed to
    /// automation clients.
    /// </summary>
    public static class AutomationEnumConverter
    {
        /// <summary>
        /// A null input maps to Unknown rather than throwing, so callers need not check for a
        /// missing state first.
        /// </summary>
        public static DrawerStateCode ToDrawerStateCode(DrawerStatusTypeCode? val)
        {
            if (val == null)
                return DrawerStateCode.Unknown;

            switch ((DrawerStatusTypeCode)val)
            {
                case DrawerStatusTypeCode.Closed:
                    return DrawerStateCode.Closed;
                case DrawerStatusTypeCode.Closing:
                    return DrawerStateCode.Closing;
                case DrawerStatusTypeCode.Open:
                    return DrawerStateCode.Open;
                case DrawerStatusTypeCode.Opening:
                    return DrawerStateCode.Opening;
                case DrawerStatusTypeCode.Unknown:
                    return DrawerStateCode.Unknown;
            }

            // Any internal value with no case here throws, so adding a member to the internal enum
            // requires adding a case.
            throw new ArgumentException($"Unexpected value {val}.");
        }

        /// <summary>
        /// Collapses many internal activity states into a few public codes; null maps to Unknown.
        /// </summary>
        public static DeviceActivityCode ToDeviceActivityCode(Models.Devices.DeviceActivityTypeCode? val)
        {
            if (val == null)
                return DeviceActivityCode.Unknown;

            switch ((Models.Devices.DeviceActivityTypeCode)val)
            {
                // Active states that still report are treated as waiting to scan, not as able to
                // scan.
                case DeviceActivityTypeCode.ActiveHaveReport:
                case DeviceActivityTypeCode.ActiveNoReport:
                case DeviceActivityTypeCode.ActiveWaitToScan:
                    return DeviceActivityCode.OtherActivityWaitToScan;

                case DeviceActivityTypeCode.DeviceErrorFromActive:
                case DeviceActivityTypeCode.DeviceErrorFromIdle:
                case DeviceActivityTypeCode.DeviceErrorFromScanNoReport:
                case DeviceActivityTypeCode.DeviceErrorFromScanPartialReport:
                case DeviceActivityTypeCode.DeviceErrorFromWaitToScan:
                // A degraded but functional RAID array is reported as an error, whereas a
                // rebuilding array has its own code.
                case DeviceActivityTypeCode.RaidArrayIsFunctionalButDegraded:
                    return DeviceActivityCode.DeviceError;

                case DeviceActivityTypeCode.DeviceWarningFromIdle:
                case DeviceActivityTypeCode.DeviceWarningFromScanNoReport:
                case DeviceActivityTypeCode.DeviceWarningFromScanPartialReport:
                case DeviceActivityTypeCode.DeviceWarningFromScanWithReport:
                case DeviceActivityTypeCode.DeviceWarningFromWaitActiveNoReport:
                case DeviceActivityTypeCode.DeviceWarningFromWaitActiveWithReport:
                    return DeviceActivityCode.DeviceWarning;

                case DeviceActivityTypeCode.CalibrateAean2:
                case DeviceActivityTypeCode.CalibrateBrightfield:
                case DeviceActivityTypeCode.CalibrateGreen:
                case DeviceActivityTypeCode.CalibrateO1:
                case DeviceActivityTypeCode.CalibrateOrange:
                case DeviceActivityTypeCode.CalibrateR1:
                case DeviceActivityTypeCode.CalibrateRed:
                case DeviceActivityTypeCode.CalibrateT1:
                    return DeviceActivityCode.Calibrating;

                // These activities are grouped as ones that still allow a scan to start.
                case DeviceActivityTypeCode.ActiveWithRealTimeProtocolReport:
                case DeviceActivityTypeCode.DeviceWarningFromActiveWithRealTimeReport:
                case DeviceActivityTypeCode.MeasureIntensity:
                    return DeviceActivityCode.OtherActivityCanScan;

                case DeviceActivityTypeCode.ScanWithJobTransfer:
                    return DeviceActivityCode.Scanning;

                case DeviceActivityTypeCode.FrontPanelOpen:
                    return DeviceActivityCode.FrontPanelOpen;

                case DeviceActivityTypeCode.Idle:
                    return DeviceActivityCode.Idle;

                case DeviceActivityTypeCode.RaidArrayIsRebuilding:
                    return DeviceActivityCode.RaidRebuilding;

                case DeviceActivityTypeCode.StatusRestarting:
                    return DeviceActivityCode.Restarting;

                case DeviceActivityTypeCode.StatusUpdating:
                    return DeviceActivityCode.Updating;
            }

            // An internal value not listed above throws, rather than falling back to Unknown.
            throw new ArgumentException($"Unexpected value {val}.");
        }
    }
}
