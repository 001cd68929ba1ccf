namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// DeviceActivity that occurs when selected lamp house (which turret filter position is on top) does not match with
    /// required lamp house for the imaging experiment.
    /// </summary>
    public class LampHouseMismatchErrorDeviceActivity : ErrorDeviceActivityBase
    {
        #region properties

        /// <inheritdoc />
        public override DeviceActivityTypeCode TypeCode
        {
            // Fixed code for a turret filter position mismatch, kept separate from the objective
            // mismatch code above.
            get { return DeviceActivityTypeCode.LampHouseMismatchError; }
        }
        #endregion
    }
}
