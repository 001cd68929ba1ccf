/*
 * Device test activities take the green colour and the important flag from
 * ActiveDeviceActivityBase through the empty abstract DeviceTestActivity, which gives the four
 * tests a common type. Each concrete test supplies only its own type code.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using Solletra.IncuCyte.Models.Domain.Jobs;

    /// <summary>
    /// Adds no members, so a type check against it matches all four tests below.
    /// </summary>
    public abstract class DeviceTestActivity : ActiveDeviceActivityBase
    {
    }

    public class OpticsTestActivity : DeviceTestActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.OpticsTest; }
        }
    }

    public class FrontSpatialConfirmTest : DeviceTestActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.FrontSpatialConfirmTest; }
        }
    }

    public class MiddleSpatialConfirmTest : DeviceTestActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.MiddleSpatialConfirmTest; }
        }
    }

    public class RearSpatialConfirmTest : DeviceTestActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.RearSpatialConfirmTest; }
        }
    }
}
