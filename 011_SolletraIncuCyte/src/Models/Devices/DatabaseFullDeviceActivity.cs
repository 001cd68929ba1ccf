namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// DeviceActivity that occurs when database (estimated) size exceeds the limit.
    /// </summary>
    public class DatabaseFullDeviceActivity : ErrorDeviceActivityBase
    {
        #region properties

        /// <inheritdoc />
        public override DeviceActivityTypeCode TypeCode
        {
            // Constant code; the size check that raises this activity is based on an estimate, not
            // a measured value.
            get { return DeviceActivityTypeCode.DatabaseFull; }
        }
        #endregion
    }
}
