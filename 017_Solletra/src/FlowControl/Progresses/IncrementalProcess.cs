/*
 * Base class for processes whose work runs on a new worker thread in the derived class's
 * ThreadProc. The derived code polls KeepGoing to notice Abort and ends by calling
 * OnProcessFinished or OnProcessAborted. Those set Status, raise the matching event and signal
 * _processEvent, which StartAsync waits on to report whether the run finished.
 */
using System;
using Solletra.FlowControl;
using Solletra.Globalization;
using System.Drawing.Imaging;

using System.Threading.Tasks;


namespace Solletra.FlowControl.Progresses
{
    public abstract class IncrementalProcess : IIncrementalProcess
    {
        /// <summary>
        /// The defaults describe an internal abort, so a derived class that aborts on its own has
        /// an initiator and a reason to report.
        /// </summary>
        protected IncrementalProcess() 
        {
            KeepGoing = true;
            AbortInitiator = ProcessAbortedInitiator.Internal;
            AbortReason = "Unknown problem.";
        }
        System.Threading.Thread WorkerThread;

        public void Start()
        {
            Status = ProcessStatus.Running;
            WorkerThread = new System.Threading.Thread(ThreadProc);
            WorkerThread.Start();
        }

        /// <summary>
        /// Auto-reset and initially unsignaled; a Set that happens before WaitOne stays pending, so
        /// a very fast run still releases StartAndWait.
        /// </summary>
        System.Threading.AutoResetEvent _processEvent = new System.Threading.AutoResetEvent(false);
        public async Task<bool> StartAsync()
        {
            // ConfigureAwait(false) keeps the continuation off any captured synchronization
            // context.
            return await Task.Factory.StartNew(StartAndWait).ConfigureAwait(false);
        }

        private bool StartAndWait()
        {
            Start();
            // Blocks until the derived code calls OnProcessFinished or OnProcessAborted; if it
            // calls neither, the returned task never completes.
            _processEvent.WaitOne();
            return this.Status == ProcessStatus.Finished;
        }

        protected bool KeepGoing
        {
            get;
            private set;
        }

        protected ProcessAbortedInitiator AbortInitiator
        {
            get;
            private set;
        }

        protected string AbortReason
        {
            get;
            private set;
        }

        /// <summary>
        /// Only records the request; the running ThreadProc must check KeepGoing and report
        /// AbortInitiator and AbortReason itself.
        /// </summary>
        public virtual void Abort()
        {
            AbortReason = "User canceled.";
            AbortInitiator = ProcessAbortedInitiator.User;
            KeepGoing = false;
        }
        protected abstract void ThreadProc();

        public ProcessStatus Status
        {
            get;
            protected set;
        }

        #region ProcessUpdate event
        public event ProcessUpdateHandler ProcessUpdate;
        protected virtual void OnProcessUpdate(float percentComplete, string status)
        {
            ProcessUpdateHandler handler = ProcessUpdate;
            if (handler != null)
            {
                handler(this, new SystemNamespaceExtensions.FloatPercentage(percentComplete), status);
            }
        }
        #endregion

        #region ProcessFinished event
        public event ProcessFinishedHandler ProcessFinished;
        protected virtual void OnProcessFinished()
        {
            Status = ProcessStatus.Finished;
            ProcessFinishedHandler handler = ProcessFinished;
            if (handler != null)
            {
                handler(this);
            }
            _processEvent.Set();
        }
        #endregion

        #region ProcessAborted event
        public event ProcessAbortedHandler ProcessAborted;
        protected virtual void OnProcessAborted(ProcessAbortedInitiator initiator, string description)
        {
            Status = ProcessStatus.Aborted;
            ProcessAbortedHandler handler = ProcessAborted;
            if (handler != null)
            {
                handler(this, initiator, description);
            }
            _processEvent.Set();
        }
        #endregion


        public abstract bool CanAbort
        {
            get;
        }

        public abstract bool CanCancel
        {
            get;
        }
    }
}
