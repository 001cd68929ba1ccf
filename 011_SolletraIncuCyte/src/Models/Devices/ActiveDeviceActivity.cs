/*
 * Groups device activities that share a green colour and are important by default. Each concrete
 * class fixes one DeviceActivityTypeCode, from which DeviceActivity derives equality, description
 * and capabilities. ActivityPausedDeviceActivity and SelfTestDeviceActivity override IsImportant
 * back to false, and only ScanningDeviceActivity reports IsScanning true. WarmingUpDeviceActivity
 * and PrintingVesselMarksDeviceActivity keep every base default.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System.Drawing;

    public abstract class ActiveDeviceActivityBase : DeviceActivity
    {
        public override Color Color
        {
            get
            {
                // Fixed full-alpha RGB value; none of the subclasses below overrides Color.
                return Color.FromArgb(64, 169, 64);
            }
        }

        public override bool IsImportant
        {
            get
            {
                return true;
            }
        }
    }

    public class ScanningDeviceActivity : ActiveDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.Scanning; }
        }

        /// <summary>
        /// This is the only override of the false default. IsScanningOrProcessing tests type codes
        /// instead, so it also counts two idle-coloured activities.
        /// </summary>
        public override bool IsScanning
        {
            get { return true; }
        }
    }

    public class ActivityPausedDeviceActivity : ActiveDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.ActivityPaused; }
        }

        public override bool IsImportant
        {
            get { return false; }
        }
    }

    public class WarmingUpDeviceActivity : ActiveDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.WarmingUp; }
        }
    }

    public class SelfTestDeviceActivity : ActiveDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.SelfTest; }
        }

        public override bool IsImportant
        {
            get { return false; }
        }
    }

    public class PrintingVesselMarksDeviceActivity : ActiveDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.PrintingVesselMarks; }
        }
    }
}
