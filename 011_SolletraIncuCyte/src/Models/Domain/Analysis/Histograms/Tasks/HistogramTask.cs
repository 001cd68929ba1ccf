/*
 * Bundles the inputs of one histogram task as read-only properties: device activity, job and task
 * IDs, the count of remaining tasks, scan time and machine name. A task is built either directly
 * or by copying the fields of a HistogramTaskSpec. Each task starts with an empty
 * HistogramTaskResult whose public fields are filled in later, while the reference itself stays
 * fixed.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks
{
    using Solletra.IncuCyte.Models.Devices;
    using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
    using Solletra.IncuCyte.Models.Domain.Vessels;

    public class HistogramTask
    {
        public HistogramTask(DeviceActivity aDeviceActivity, int aJobID, int aJobTaskID, 
            int aRemainingJobTaskCount, ScanDateTime aScanDateTime, string aZoomMachineName)
        {
            DeviceActivity = aDeviceActivity;
            JobID = aJobID;
            JobTaskID = aJobTaskID;
            RemainingJobTaskCount = aRemainingJobTaskCount;
            ScanDateTime = aScanDateTime;
            ZoomMachineName = aZoomMachineName;
            // Each construction makes a new result object, so two tasks never share outcome
            // fields.
            Result = new HistogramTaskResult();
        }

        public HistogramTask(HistogramTaskSpec val) :
            this(val.DeviceActivity, val.JobID, val.JobTaskID, val.RemainingJobTaskCount, val.ScanDateTime, val.ZoomMachineName)
        {
        }

        public DeviceActivity DeviceActivity { get; }
        public int JobID { get; }
        public int JobTaskID { get; }
        public int RemainingJobTaskCount { get; }
        public ScanDateTime ScanDateTime { get; }
        public string ZoomMachineName { get; }

        public HistogramTaskResult Result { get; }
    }
}
