/*
 * Keeps the upcoming scan workload, the scan-completed flag and the device activity behind one
 * lock, so threads that write and read them see the three as a consistent set. SetState replaces
 * all three together. GetState copies them into a new MainFormUpcomingScanWorkloadState snapshot,
 * so a reader never gets a mix of old and new values.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Win
{
    public class SynchronizedMainFormUpcomingScanWorkloadState
    {
        private UpcomingScanWorkload _workload;
        private bool _scanCompleted;
        private DeviceActivity _deviceActivity;
        /// <summary>
        /// The same lock guards both the writes in SetState and the snapshot copy in GetState.
        /// </summary>
        private object _lock;

        public SynchronizedMainFormUpcomingScanWorkloadState()
        {
            _lock = new object();
        }

        public MainFormUpcomingScanWorkloadState GetState()
        {
            lock (_lock)
            {
                return new MainFormUpcomingScanWorkloadState(_workload, _scanCompleted, _deviceActivity);
            }
        }

        public void SetState(UpcomingScanWorkload workload, bool scanCompleted, DeviceActivity da)
        {
            lock (_lock)
            {
                _workload = workload;
                _scanCompleted = scanCompleted;
                _deviceActivity = da;
            }
        }
    }
}
