namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// DeviceActivity that occurs when front panel of the device is open.
    /// </summary>
    public class FrontPanelOpenDeviceActivity : ErrorDeviceActivityBase
    {
        #region properties

        /// <inheritdoc />
        public override DeviceActivityTypeCode TypeCode
        {
            // Fixed code; this is the only activity here that also overrides the importance flag.
            get { return DeviceActivityTypeCode.FrontPanelOpen; }
        }

        /// <inheritdoc />
        public override bool IsImportant
        {
            // An open front panel is still reported as an error activity, but it is never flagged
            // as important.
            get { return false; }
        }
        #endregion
    }
}
