namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// DeviceActivity that occurs when free disk space is low.
    /// </summary>
    public class DiskFullDeviceActivity : ErrorDeviceActivityBase
    {
        #region properties

        /// <inheritdoc />
        public override DeviceActivityTypeCode TypeCode
        {
            // Each subclass returns its own constant; two classes sharing one code could not be
            // told apart.
            get { return DeviceActivityTypeCode.DiskFull; }
        }
        #endregion
    }
}
