/*
 * Carries one status report as event data: status and message text, an importance flag, whether a
 * scan completed, the device activity and the upcoming scan workload. All values are set once by
 * the constructor and are read-only to callers.
 */
using System;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Win.MainViews.ConnectionActions
{
    public class StatusUpdatedEventArgs : EventArgs
    {       
        public string Status { get; private set; }
        
        public string Message { get; private set; }
       
        public bool Important { get; private set; }

        public bool ScanCompleted { get; private set; }

        public DeviceActivity DeviceActivity { get; private set; }

        public UpcomingScanWorkload UpcomingScanWorkload { get; private set; }

        /// <summary>
        /// Message comes before status here. Both are strings, so a call with the two swapped still
        /// compiles and fills the wrong properties.
        /// </summary>
        public StatusUpdatedEventArgs(string message, string status, bool important, UpcomingScanWorkload workload, bool aScanCompleted, DeviceActivity aDeviceActivity)
        {
            Message = message;
            Status = status;
            Important = important;
            UpcomingScanWorkload = workload;
            ScanCompleted = aScanCompleted;
            DeviceActivity = aDeviceActivity;
        }
    }
}
