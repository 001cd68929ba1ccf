/*
 * Runs a sequence of child incremental processes one after another on a dedicated thread and
 * reports them as one process. ThreadProc subscribes to each child, starts it and waits on _lock
 * until childFinished or childAborted sets _stepDone and pulses. childUpdate rescales child
 * progress using _stepsCompleted and the optional step count. An abort, from a child or from
 * Abort, clears _keepGoing so no further step starts, and after the loop a final 100% update is
 * raised followed by either ProcessFinished or ProcessAborted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solletra.FlowControl
{
    public class CompoundIncrementalProcess : IIncrementalProcess
    {
        /// <summary>
        /// Set once by the constructor; when false, Abort is ignored and CanAbort reports false.
        /// </summary>
        private bool _allowAbort;
        /// <summary>
        /// Cleared by Abort or by a child abort; checked before each step, and it decides which
        /// final event ThreadProc raises.
        /// </summary>
        private bool _keepGoing;
        private ProcessStatus _status;
        private ProcessAbortedInitiator _abortInitiator;
        private object _lock = new object();
        private bool _stepDone;
        private string _abortReason = "Unknown problem during process!";
        /// <summary>
        /// Enumerated once per run by ThreadProc; a deferred sequence yields each child only when
        /// the loop reaches it.
        /// </summary>
        IEnumerable<IIncrementalProcess> _steps;
        /// <summary>
        /// Expected number of steps; null makes childUpdate pass child percentages through
        /// unscaled.
        /// </summary>
        int? _stepCount;
        /// <summary>
        /// Count of detached steps, skipped ones included; childUpdate uses it as the progress
        /// offset.
        /// </summary>
        int _stepsCompleted;
        public ProcessStatus Status
        {
            get { return _status; }
        }
        /// <summary>
        /// Created by Start, joined by StartAsync and queried by IsRunning.
        /// </summary>
        System.Threading.Thread _loadingThread;
        public CompoundIncrementalProcess(bool allowAbortBetweenSteps, IEnumerable<IIncrementalProcess> steps, int? stepCount)
        {
            SnAssert.NotNull(steps);
            _allowAbort = allowAbortBetweenSteps;
            _keepGoing = true;
            _stepCount = stepCount;
            _steps = steps;
        }

        /// <summary>
        /// Returns at once; the final events are raised on the worker thread, and progress updates
        /// on whatever thread the child reports from.
        /// </summary>
        public void Start()
        {
            _status = ProcessStatus.Running;
            _loadingThread = new System.Threading.Thread(ThreadProc);
            _loadingThread.Start();
        }

        /// <summary>
        /// Blocks a thread-pool task on the worker thread until the sequence ends; the result is
        /// true only when the final status is Finished.
        /// </summary>
        public Task<bool> StartAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                Start();
                _loadingThread.Join();
                return Status == ProcessStatus.Finished;
            });
        }

        /// <summary>
        /// Only requests a stop: the running child is not told, and the loop sees _keepGoing false
        /// before starting the next step.
        /// </summary>
        public void Abort()
        {
            if (!_allowAbort)
            {
                return;
            }
            _keepGoing = false;
            _abortReason = "User canceled.";
            _abortInitiator = ProcessAbortedInitiator.User;
        }

        /// <summary>
        /// Unsubscribes so the child's later events no longer reach this compound, and counts the
        /// step toward the progress offset.
        /// </summary>
        private void Detatch(IIncrementalProcess process)
        {
            process.ProcessUpdate -= childUpdate;
            process.ProcessAborted -= childAborted;
            process.ProcessFinished -= childFinished;
            _stepsCompleted++;
        }

        private void ThreadProc()
        {
            // The lock is held for the whole loop and released by Wait. A child that finishes on
            // this same thread inside Start re-enters the lock and pulses before the Wait, which
            // is why the wait also checks _stepDone.
            System.Threading.Monitor.Enter(_lock);
            foreach (var process in _steps)
            {
                if (!_keepGoing)
                {
                    break;
                }
                // Releasing and re-taking the lock between steps gives threads waiting in
                // childUpdate, childFinished or childAborted a chance to run.
                System.Threading.Monitor.Exit(_lock);
                System.Threading.Monitor.Enter(_lock);
                process.ProcessUpdate += childUpdate;
                process.ProcessAborted += childAborted;
                process.ProcessFinished += childFinished;

                // A child already started elsewhere, or an abort that arrived during the brief
                // unlock, skips the step; it is still detached and counted.
                if (process.Status != ProcessStatus.NotStarted || !_keepGoing)
                {
                    Detatch(process);
                    continue;
                }

                // Reset before Start so the previous child's finish signal cannot end this step's
                // wait.
                _stepDone = false;
                process.Start();
                // Blocks until childFinished or childAborted sets _stepDone. A child that never
                // raises either event hangs this thread.
                while (!_stepDone)
                {
                    System.Threading.Monitor.Wait(_lock);
                }
                Detatch(process);
            }
            // The lock is released before the final events so their handlers do not run while it
            // is held.
            System.Threading.Monitor.Exit(_lock);
            if (_keepGoing)
            {
                FireUpdate(100.0f, "Finished.");
                FireFinished();
            }
            else
            {
                FireUpdate(100.0f, "Canceled.");
                FireAborted(_abortInitiator, _abortReason);
            }
        }
        /// <summary>
        /// Maps a child's percentage into the whole run. With stepCount 4 and one step done, extra
        /// = 1/4*100 = 25 and a child at 50% adds 50/4 = 12.5, so 37.5% is reported. Math.Max turns
        /// a step count of 0 into 1 so there is no division by zero.
        /// </summary>
        private void childUpdate(IIncrementalProcess sender, Solletra.SystemNamespaceExtensions.FloatPercentage completeAmount, string status)
        {
            System.Threading.Monitor.Enter(_lock);
            if (!_stepCount.HasValue)
            {
                // Without a step count the child's own percentage is reported, so progress
                // restarts with each step.
                FireUpdate(completeAmount.Value, status);                
            }
            else
            {
                float total = Math.Max(_stepCount.Value, 1);
                var extra = (((float)_stepsCompleted) / total) * 100.0f;
                var childPercent = completeAmount.Value / total;
                FireUpdate(extra + childPercent, status);
            }
            
            System.Threading.Monitor.Exit(_lock);
        }
        /// <summary>
        /// Records success for the current step and wakes ThreadProc from its Wait.
        /// </summary>
        private void childFinished(IIncrementalProcess sender)
        {
            System.Threading.Monitor.Enter(_lock);
            _status = ProcessStatus.Finished;
            _stepDone = true;
            System.Threading.Monitor.Pulse(_lock);
            System.Threading.Monitor.Exit(_lock);
        }
        /// <summary>
        /// Stops the loop and keeps the child's initiator and description, which ThreadProc passes
        /// on in its final ProcessAborted.
        /// </summary>
        private void childAborted(IIncrementalProcess sender, ProcessAbortedInitiator initiator, string description)
        {
            System.Threading.Monitor.Enter(_lock);
            _keepGoing = false;
            _abortInitiator = initiator;
            _abortReason = description;

            _status = ProcessStatus.Aborted;
            _stepDone = true;
            System.Threading.Monitor.Pulse(_lock);
            System.Threading.Monitor.Exit(_lock);
        }

        public bool CanAbort
        {
            get { return _allowAbort; }
        }

        public bool IsRunning
        {
            get { return _loadingThread.IsAlive; }
        }

        #region ProcessUpdate event
        public event ProcessUpdateHandler ProcessUpdate;
        /// <summary>
        /// Copies the delegate to a local so an unsubscribe between the null check and the call
        /// cannot cause a null invocation.
        /// </summary>
        private void FireUpdate(float percent, string status)
        {
            ProcessUpdateHandler handler = ProcessUpdate;
            if (handler != null)
            {
                handler(this, new SystemNamespaceExtensions.FloatPercentage(percent), status);
            }
        }
        #endregion

        #region ProcessFinished event
        public event ProcessFinishedHandler ProcessFinished;
        /// <summary>
        /// Status is set before notifying, so handlers see the final state.
        /// </summary>
        private void FireFinished()
        {
            _status = ProcessStatus.Finished;
            ProcessFinishedHandler handler = ProcessFinished;
            if (handler != null)
            {
                handler(this);
            }
        }
        #endregion

        #region ProcessAborted event
        public event ProcessAbortedHandler ProcessAborted;
        private void FireAborted(ProcessAbortedInitiator initiator, string description)
        {
            _status = ProcessStatus.Aborted;
            ProcessAbortedHandler handler = ProcessAborted;
            if (handler != null)
            {
                handler(this, initiator, description);
            }
        }
        #endregion

        /// <summary>
        /// Reports true whatever the abort setting is.
        /// </summary>
        public bool CanCancel
        {
            get { return true; }
        }
    }
}
