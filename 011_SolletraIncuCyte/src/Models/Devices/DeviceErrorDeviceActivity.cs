namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// DeviceActivity that occurs when an unexpected exception or timeout occurs during device communication.
    /// </summary>
    public class DeviceErrorDeviceActivity : ErrorDeviceActivityBase
    {
        #region properties

        /// <inheritdoc />
        public override DeviceActivityTypeCode TypeCode
        {
            // Fixed per class, so the type code alone identifies this activity as a general
            // communication failure.
            get { return DeviceActivityTypeCode.DeviceError; }
        }
        #endregion
    }
}
