/*
 * Translates the device model's nullable drawer and activity codes into the smaller public
 * DrawerStateCode and DeviceActivityCode sets. Each method returns Unknown for null, otherwise
 * switches over the listed source members and groups several of them into one public value, and
 * throws ArgumentException for any value no case names. A member added to DrawerStatusTypeCode or
 * DeviceActivityTypeCode therefore needs a case here, or converting that value fails.
 */
using Solletra.IncuCyte.Models.Devices;
using System;

namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public static class AutomationEnumConverter
    {
        public static DrawerStateCode ToDrawerStateCode(DrawerStatusTypeCode? val)
        {
            // Null must return here, because the cast in the switch would throw on a null
            // nullable.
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
                // Jammed, verifying and resetting states all collapse into Unknown, so callers
                // cannot tell a jammed drawer from one with no known state.
                case DrawerStatusTypeCode.Unknown:
                case DrawerStatusTypeCode.JammedWhileOpening:
                case DrawerStatusTypeCode.JammedWhileClosing:
                case DrawerStatusTypeCode.Verifying:
                case DrawerStatusTypeCode.Resetting:
                    return DrawerStateCode.Unknown;
            }

            // Reached only for a value no case names, such as an integer cast to the enum outside
            // its members.
            throw new ArgumentException($"Unexpected value {val}.");
        }

        public static DeviceActivityCode ToDeviceActivityCode(Models.Devices.DeviceActivityTypeCode? val)
        {
            if (val == null)
                return DeviceActivityCode.Unknown;

            switch ((Models.Devices.DeviceActivityTypeCode)val)
            {
                case DeviceActivityTypeCode.Idle:
                    return DeviceActivityCode.Idle;

                case DeviceActivityTypeCode.Scanning:
                    return DeviceActivityCode.Scanning;

                // Activities that hold the device until they end, so a scan waits for them.
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                    return DeviceActivityCode.OtherActivityWaitToScan;

                // Full disk or database, optics or lamp house mismatches and an offline RAID array
                // all report as DeviceError, whereas their nearly-full or degraded counterparts
                // report as DeviceWarning.
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                case DeviceActivityTypeCode.RaidOffline:
                    return DeviceActivityCode.DeviceError;

                // A degraded but functional RAID array still images, so it is a warning, whereas a
                // rebuilding array has its own code.
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                    return DeviceActivityCode.DeviceWarning;

                // Fluorescence calibration, the optics test and the front, middle and rear spatial
                // calibrations and confirm tests all report as Calibrating.
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                    return DeviceActivityCode.Calibrating;

                // Metrics gathering, self test and image stitching map to OtherActivityCanScan, in
                // contrast to the wait-to-scan group above.
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.StitchingImages:
                    return DeviceActivityCode.OtherActivityCanScan;

                case DeviceActivityTypeCode.FrontPanelOpen:
                    return DeviceActivityCode.FrontPanelOpen;

                case DeviceActivityTypeCode.RaidRebuilding:
                    return DeviceActivityCode.RaidRebuilding;

                // SystemCancel is the start-up message that the COM server keeps while the device starts.
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                    return DeviceActivityCode.Restarting;

                case DeviceActivityTypeCode.Updating:
                    return DeviceActivityCode.Updating;
            }

            // Same fallback as the drawer conversion: values missing from the switch throw rather
            // than defaulting to Unknown.
            throw new ArgumentException($"Unexpected value {val}.");
        }
    }
}
