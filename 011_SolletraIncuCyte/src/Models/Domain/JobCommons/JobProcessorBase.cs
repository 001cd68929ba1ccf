/*
 * Abstract base for job processors. A subclass supplies its job type and does the work in Process,
 * reporting progress through the protected On methods, each of which raises the matching event
 * only when it has subscribers. WorkingForSR is fixed at construction. KeepProcessing is a flag
 * that calls OnSetKeepProcessing only when its value actually changes, which gives subclasses a
 * hook to react when it flips.
 */
using System;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Models.Domain.JobCommons
{
    /// <summary>
    /// Task template for task processing classes. <see cref="Process"/> is the
    /// processor.
    /// </summary>
    public abstract class JobProcessorBase
    {        
        /// <summary>
        /// WorkingForSR has a private setter, so this is the only place it is set.
        /// </summary>
        protected JobProcessorBase(bool aWorkingForSR)
        {
            WorkingForSR = aWorkingForSR;
        }

        /// <summary>
        /// True if this processor is working on behalf of the service organisation.
        /// </summary>
        public bool WorkingForSR { get; private set; }

        /// <summary>
        /// This is the thing you should call to get all the work done.
        /// </summary>
        public abstract void Process();

        /// <summary>
        /// Subclasses report which kind of job they run;
        /// JobCommonBaseTypeCodeExtensions.Description gives the display word for the two codes it
        /// knows.
        /// </summary>
        public abstract JobCommonBaseTypeCode JobCommonType { get; }

        /// <summary>
        /// Backing field that starts false, so setting KeepProcessing to false on a fresh processor
        /// fires no hook.
        /// </summary>
        private bool _KeepProcessing;
        public bool KeepProcessing
        {
            get
            {
                return _KeepProcessing;
            }
            set
            {
                // Assigning the current value does nothing, so OnSetKeepProcessing sees only real
                // transitions.
                if (_KeepProcessing == value)
                {
                    return;
                }

                _KeepProcessing = value;
                OnSetKeepProcessing(_KeepProcessing);
            }
        }

        /// <summary>
        /// called when the <see cref="KeepProcessing"/> has changed to the new value.
        /// </summary>
        protected virtual void OnSetKeepProcessing(bool b)
        {
        }

        # region general event forwarders (OnXXXX)

        public event EventHandler<StringEventArgs> StatusChanged;
        /// <summary>
        /// Each forwarder wraps its message in a new StringEventArgs with this processor as sender;
        /// with no subscribers it does nothing.
        /// </summary>
        protected virtual void OnStatusChanged(string message)
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, new StringEventArgs(message));
            }
        }

        public event EventHandler<StringEventArgs> ProcessingStarted;
        protected virtual void OnProcessingStarted(string message)
        {
            if (ProcessingStarted != null)
            {
                ProcessingStarted(this, new StringEventArgs(message));
            }
        }

        public event EventHandler<StringEventArgs> EstimateChanged;
        protected virtual void OnEstimateChanged(string message)
        {
            if (EstimateChanged != null)
            {
                EstimateChanged(this, new StringEventArgs(message));
                }
        }

        /// <summary>
        /// Raised by OnFinished with the message, a success flag and the receipt-notification flag,
        /// which handlers read as NotifyFinish.
        /// </summary>
        public event EventHandler<JobProcessorBaseFinishedArgs> Finished;
        /// <summary>
        /// The receipt-notification flag is passed through for handlers to decide whether to report completion to
        /// the user.
        /// </summary>
        protected virtual void OnFinished(string message, bool success, bool receiptNotificationNeeded)
        {
            if (Finished != null)
            {
                Finished(this, new JobProcessorBaseFinishedArgs(message, success, receiptNotificationNeeded));
            }
        }

        /// <summary>
        /// JobCleanupStarted and JobCleanupStopped are raised through OnCleanupBegin and
        /// OnCleanupEnd. Unlike the other forwarders these are not virtual, so subclasses cannot
        /// change how the cleanup events are raised.
        /// </summary>
        public event EventHandler<StringEventArgs> JobCleanupStarted;
        /// <summary>
        /// Raises <see cref="JobCleanupStarted"/>.
        /// </summary>
        protected void OnCleanupBegin(string message)
        {
            if (JobCleanupStarted != null)
            {
                JobCleanupStarted(this, new StringEventArgs(message));
            }
        }

        public event EventHandler<StringEventArgs> JobCleanupStopped;
        /// <summary>
        /// Raises <see cref="JobCleanupStopped"/>.
        /// </summary>
        protected void OnCleanupEnd(string message)
        {
            if (JobCleanupStopped != null)
            {
                JobCleanupStopped(this, new StringEventArgs(message));
            }
        }

        /// <summary>
        /// Carries the exception in an ExceptionEventArgs instead of a message string.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> CantDoJob;
        protected virtual void OnCantDoJob(Exception ex)
        {
            if (CantDoJob != null)
            {
                CantDoJob(this, new ExceptionEventArgs(ex));
            }
        }

        public event EventHandler<StringEventArgs> LogSkippedTask;
        protected virtual void OnLogSkippedTask(string message)
        {
            if (LogSkippedTask != null)
            {
                LogSkippedTask(this, new StringEventArgs(message));
            }
        }

        /// <summary>
        /// Hands the given DeviceActivity to handlers, wrapped in a DeviceActivityEventArgs.
        /// </summary>
        public event EventHandler<DeviceActivityEventArgs> DeviceActivityPreventsContinuation;
        protected virtual void OnDeviceActivityPreventsContinuation(DeviceActivity da)
        {
            if (DeviceActivityPreventsContinuation != null)
            {
                DeviceActivityPreventsContinuation(this, new DeviceActivityEventArgs(da));
            }
        }

        #endregion
    }

    /// <summary>
    /// Outcome of a finished job; the constructor sets all three values and nothing changes them
    /// afterwards.
    /// </summary>
    public class JobProcessorBaseFinishedArgs: EventArgs
    {
        public JobProcessorBaseFinishedArgs(string aMessage, bool aSuccess, bool aNotifyFinish)
        {
            Message = aMessage;
            Success = aSuccess;
            NotifyFinish = aNotifyFinish;
        }

        public string Message { get; private set; }
        
        public bool Success { get; private set; }
        
        public bool NotifyFinish { get; private set; }
    }
}
