/*
 * Base for job processors that reports progress, failures and load to listeners through events. It
 * keeps the processor settings, using defaults when none are given, plus a hardware-control
 * signaler. Derived classes raise each event through its protected virtual On method, which wraps
 * the inputs in event args and invokes any attached handlers. The two task-count threshold raisers
 * also send a signal through the signaler before notifying handlers.
 */
using System;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Eventing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Specialties;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    public abstract class AlysJobProcessorNotifyingBase : IJobProcessorEvents
    {
        /// <summary>
        /// Never null after construction; subclasses see it only through the read-only
        /// IJobProcessorSettings view.
        /// </summary>
        private JobProcessorSettings _Settings;

        public AlysJobProcessorNotifyingBase(JobProcessorSettings aSettings)
        {
            // A null argument is replaced by default settings, so Settings can be read without
            // null checks.
            if (aSettings == null)
                aSettings = new JobProcessorSettings();
                
            _Settings = aSettings;
            // Each processor gets its own signaler, which the threshold raisers below use.
            Signaler = new HardwareControlSignaler();
        }

        protected IJobProcessorSettings Settings
        {
            get { return _Settings; }
        }

        protected HardwareControlSignaler Signaler { get; private set; }

        public event EventHandler<StringEventArgs> StatusChanged;

        /// <summary>
        /// Each raiser is virtual, so a subclass can add work before or after notifying; with no
        /// handlers attached, it does nothing.
        /// </summary>
        protected virtual void OnStatusChanged(string message)
        {
            if (StatusChanged != null)
                StatusChanged(this, new StringEventArgs(message));
        }

        public event EventHandler<StringEventArgs> ProcessingStarted;

        protected virtual void OnProcessingStarted(string message)
        {
            if (ProcessingStarted != null)
                ProcessingStarted(this, new StringEventArgs(message));
        }

        public event EventHandler<StringEventArgs> EstimateChanged;

        protected virtual void OnEstimateChanged(string message)
        {
            if (EstimateChanged != null)
                EstimateChanged(this, new StringEventArgs(message));
        }

        public event EventHandler<JobProcessFinishedArgs> Finished;

        /// <summary>
        /// The success and notify flags pass straight into JobProcessFinishedArgs for handlers to
        /// read.
        /// </summary>
        protected virtual void OnFinished(string message, bool success, bool notify)
        {
            if (Finished != null)
                Finished(this, new JobProcessFinishedArgs(message, success, notify));
        }

        public event EventHandler<ConcurrentProcessorCountArgs> RefineConcurrentProcessorCount;

        /// <summary>
        /// Takes args built by the caller instead of building its own, and copies the delegate to a
        /// local before the null check and the call.
        /// </summary>
        protected virtual void OnRefineConcurrentProcessorCount(ConcurrentProcessorCountArgs args)
        {
            var handler = RefineConcurrentProcessorCount;
            if (handler != null) handler(this, args);
        }

        public event EventHandler<JobTaskExceptionArgs> SaveTaskResultFailed;

        /// <summary>
        /// The identifier tells handlers which image stack's result failed to save.
        /// </summary>
        protected virtual void OnSaveTaskResultFailed(Exception ex, ScanVesselImageStackIdentifier identifier)
        {
            if (SaveTaskResultFailed != null)
                SaveTaskResultFailed(this, new JobTaskExceptionArgs(ex, identifier));
        }

        public event EventHandler<ExceptionEventArgs> CantDoJob;

        protected virtual void OnCantDoJob(Exception ex)
        {
            if (CantDoJob != null)
                CantDoJob(this, new ExceptionEventArgs(ex));
        }

        public event EventHandler<ExceptionEventArgs> FailCantDoJobFailed;

        /// <summary>
        /// Raised with the exception that is passed in, wrapped in ExceptionEventArgs in the same
        /// way as CantDoJob.
        /// </summary>
        protected virtual void OnFailCantDoJobFailed(Exception ex)
        {
            if (FailCantDoJobFailed != null)
                FailCantDoJobFailed(this, new ExceptionEventArgs(ex));
        }

        public event EventHandler<StringEventArgs> LogSkippedTask;

        protected virtual void OnLogSkippedTask(string message)
        {
            if (LogSkippedTask != null)
                LogSkippedTask(this, new StringEventArgs(message));
        }


        public event EventHandler<DeviceActivityEventArgs> DeviceActivityPreventsContinuation;

        protected virtual void OnDeviceActivityPreventsContinuation(DeviceActivity da)
        {
            if (DeviceActivityPreventsContinuation != null) DeviceActivityPreventsContinuation(this, new DeviceActivityEventArgs(da));
        }


        public event EventHandler<IncuCyteImageLoadExceptionEventArgs> ImageLoadException;

        /// <summary>
        /// This raiser and OnProcessingException forward the caller-built args unchanged.
        /// </summary>
        protected virtual void OnImageLoadException(IncuCyteImageLoadExceptionEventArgs args)
        {
            if (ImageLoadException != null) ImageLoadException(this, args);
        }

        public event EventHandler<JobTaskExceptionArgs> ProcessingException;

        protected virtual void OnProcessingException(JobTaskExceptionArgs args)
        {
            if (ProcessingException != null) ProcessingException(this, args);
        }

        public event EventHandler GreaterThanRemainingTaskCountStopThreshold;

        /// <summary>
        /// When the settings carry a JobProcessorID, the hardware signal is sent first, whether or
        /// not anyone subscribes; without an ID, only the event is raised.
        /// </summary>
        protected virtual void OnGreaterThanRemainingTaskCountStopThreshold(EventArgs args)
        {
            if (Settings.JobProcessorID.HasValue)
                Signaler.JobProcessingGreaterThanThreshold(Settings.JobProcessorID.Value);
            var handler = GreaterThanRemainingTaskCountStopThreshold;
            if (handler != null) handler(this, args);
        }

        public event EventHandler LessThanOrEqualRemainingTaskCountStopThreshold;

        /// <summary>
        /// Mirrors the raiser above, sending the less-than-or-equal signal for the same processor
        /// ID.
        /// </summary>
        protected virtual void OnLessThanOrEqualRemainingTaskCountStopThreshold(EventArgs args)
        {
            if (Settings.JobProcessorID.HasValue)
                Signaler.JobProcessingLessThanOrEqualThreshold(Settings.JobProcessorID.Value);
            var handler = LessThanOrEqualRemainingTaskCountStopThreshold;
            if (handler != null) handler(this, args);
        }

        public event EventHandler<SnEventArgs<ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID>> TaskTimedOut;

        /// <summary>
        /// Passes the caller's args through, reading the delegate into a local first.
        /// </summary>
        protected virtual void OnTaskTimedOut(SnEventArgs<ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID> args)
        {
            var handler = TaskTimedOut;
            if (handler != null) handler(this, args);
        }
    }
}
