/*
 * A read-only copy of HistogramTaskSpecState, built by converting the device activity and the scan
 * time into their domain types. The static factory maps a null state to null.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks
    {
    public class HistogramTaskSpec
        {
        public static HistogramTaskSpec? CreateHistogramTaskSpec(HistogramTaskSpecState? val)
            {
            if (val == null)
                return null;
            return new HistogramTaskSpec(val);
            }

        public HistogramTaskSpec(HistogramTaskSpecState val)
            {
            // DeviceActivity and RemainingJobTaskCount come from members inherited from
            // JobTaskSpecState, because the histogram state class declares only the machine name,
            // IDs and scan time.
            DeviceActivity = val.DeviceActivity.ToDeviceActivity();
            JobID = val.JobID;
            JobTaskID = val.JobTaskID;
            RemainingJobTaskCount = val.RemainingJobTaskCount;
            ScanDateTime = new ScanDateTime(val.ScanDateTime);
            // HistogramTaskProcessor compares this value, ignoring case, with the local machine
            // name before reading any files.
            ZoomMachineName = val.ZoomMachineName;
            }

        public DeviceActivity DeviceActivity { get; private set; }
        public int JobID { get; private set; }
        public int JobTaskID { get; private set; }
        public int RemainingJobTaskCount { get; private set; }
        public ScanDateTime ScanDateTime { get; private set; }
        public string ZoomMachineName { get; private set; }
        }
    }
