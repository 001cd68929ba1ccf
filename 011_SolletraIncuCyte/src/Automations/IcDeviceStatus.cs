/*
 * Holds a device activity and an optional percent complete, starting as Idle with no percent.
 * ToString prints "Idle (40%)" when the percent is 40 and just "Idle" when it is null.
 */
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Automations
{
    public class IcDeviceStatus
    {
        public IcDeviceStatus()
        {
            Activity = DeviceActivityTypeCode.Idle;
            ActivityPercentComplete = null;
        }

        public DeviceActivityTypeCode Activity { get; set; }
        public int? ActivityPercentComplete { get; set; }

        public override string ToString()
        {
            return ActivityPercentComplete.HasValue
                       ? string.Format("{0} ({1}%)", Activity, ActivityPercentComplete)
                       : Activity.ToString();
        }
    }
}
