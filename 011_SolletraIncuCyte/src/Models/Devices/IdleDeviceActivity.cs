/*
 * Activities drawn in the GUI blue from SolletraConstants, with DeviceActivity's false IsImportant
 * and IsScanning defaults. Besides Idle, GatheringMetrics and StitchingImages share this colour.
 * DeviceActivity.IsScanningOrProcessing counts those two as processing, and only Idle gets the
 * short stop allowance.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System.Drawing;

    public abstract class IdleDeviceActivityBase : DeviceActivity
    {
        public override Color Color
        {
            get { return SolletraConstants.S3GuiBlue; }
        }
    }

    public class IdleDeviceActivity : IdleDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.Idle; }
        }
    }

    public class GatheringMetricsDeviceActivity : IdleDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.GatheringMetrics; }
        }
    }

    public class StitchingImagesDeviceActivity : IdleDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.StitchingImages; }
        }
    }
}
