/*
 * Mutable IDeviceStatus that starts as Unknown with no percentage.
 */
namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public class DeviceStatus : IDeviceStatus
    {
        public DeviceStatus()
        {
            this.Activity = DeviceActivityCode.Unknown;
            this.ActivityPercentComplete = null;
        }

        public DeviceActivityCode Activity { get; set; }

        public int? ActivityPercentComplete { get; set; }

        public override string ToString()
        {
            // With a percentage, Scanning and 40 print as "Scanning (40%)"; without one, just
            // "Scanning".
            if (ActivityPercentComplete != null)
                return $"{Activity} ({ActivityPercentComplete}%)";

            return Activity.ToString();
        }
    }
}
