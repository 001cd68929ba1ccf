namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// DeviceActivity that occurs when currently selected objectives on the device do not match required objectives
    /// for the imaging experiment.
    /// </summary>
    public class OpticsMismatchErrorDeviceActivity : ErrorDeviceActivityBase
    {
        #region properties

        /// <inheritdoc />
        public override DeviceActivityTypeCode TypeCode
        {
            // Fixed code distinguishing an objective mismatch from the lamp house mismatch raised
            // separately below.
            get { return DeviceActivityTypeCode.OpticsMismatchError; }
        }
        #endregion
    }
}
