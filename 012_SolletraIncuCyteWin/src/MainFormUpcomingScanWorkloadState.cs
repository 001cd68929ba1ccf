/*
 * Holds one snapshot of the main form's upcoming scan workload, whether the scan completed, and
 * the device activity. All three values are fixed when the object is built, because the setters
 * are private.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Win
{
    public class MainFormUpcomingScanWorkloadState
    {
        public MainFormUpcomingScanWorkloadState(UpcomingScanWorkload aWorkload, bool aScanCompleted, DeviceActivity aDeviceActivity)
        {
            Workload = aWorkload;
            ScanCompleted = aScanCompleted;
            DeviceActivity = aDeviceActivity;
        }

        public UpcomingScanWorkload Workload { get; private set; }

        public bool ScanCompleted { get; private set; }

        public DeviceActivity DeviceActivity { get; private set; }
    }
}
