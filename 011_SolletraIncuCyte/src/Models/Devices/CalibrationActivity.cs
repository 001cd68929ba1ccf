/*
 * Calibration activities take the green colour and the important flag from
 * ActiveDeviceActivityBase, and each concrete class supplies one calibration type code. The
 * abstract CalibrationActivity adds no members, so it serves only as a common type for the four
 * classes below.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// Adds nothing, so a type check against CalibrationActivity matches every calibration activity
    /// below.
    /// </summary>
    public abstract class CalibrationActivity : ActiveDeviceActivityBase
    {
    }

    public class FluorescenceCalibrationActivity : CalibrationActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.FluorescenceCalibration; }
        }
    }

    public class FrontSpatialCalibrationActivity : CalibrationActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.FrontSpatialCalibration; }
        }
    }

    public class MiddleSpatialCalibration : CalibrationActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.MiddleSpatialCalibration; }
        }
    }

    public class RearSpatialCalibration : CalibrationActivity
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.RearSpatialCalibration; }
        }
    }
}
