/*
 * Drives a job processor from its window. The presenter runs the processor on its own worker
 * thread, turns the processor's events into status, title and spinner changes on the view, and
 * reports the outcome on the console and to the hardware-control signaler. ViewLoaded starts the
 * worker and, when the job has a processor ID, three observer threads that wait on machine-wide
 * named events to lower or restore the worker's priority or stop processing. KeepGoing is the
 * shared stop flag; ViewClosing clears it, aborts the observers and waits for the worker. View
 * changes are posted with BeginInvoke because events arrive on non-UI threads.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices;
using Solletra.Validation;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Domain.JobCommons;
using System.Diagnostics;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;

namespace Solletra.IncuCyte.Win.JobCommons
{
    public abstract class JobProcessingViewPresenterBase
    {
        /// <summary>
        /// All four arguments must be non-null. The presenter starts running (KeepGoing true), with
        /// an empty estimate and no stop yet reported; preferences are read from the fixed
        /// user-prefs path.
        /// </summary>
        protected JobProcessingViewPresenterBase(IJobProcessingView aView,
                                             JobProcessorArgsBase aArgs,
                                             IJobProcessorCommon aProcessor,
                                             JobProcessorLoggerBase aLogger)
        {
            SnAssert.NotNull(aView, aArgs, aProcessor, aLogger);

            View = aView;
            Args = aArgs;
            Processor = aProcessor;
            Logger = aLogger;

            EstimateString = "";
            KeepGoing = true;
            Prefs = new IncuCyteUserPreferences(IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsPath, null, null, null, false);
            SrSignaler = new HardwareControlSignaler();
            SrNotifiedOfStop = false;
        }

        #region private methods

        /// <summary>
        /// Runs on its own observer thread. Each pass opens this processor's named event, blocks
        /// until it is signaled, resets it so the next pass blocks again, then lowers the worker's
        /// priority. WaitOne has no timeout, so clearing KeepGoing alone does not end the loop;
        /// ViewClosing aborts the thread.
        /// </summary>
        private void LowerPrioritySignalObserver()
        {
            // Value is safe here because ViewLoaded starts this thread only when the ID is set;
            // the ID suffix gives each processor its own event name.
            var globalEventName = "Global\\INCUCYTE_REDUCEJOBPROCESSINGPRIORITY" + Args.JobProcessorID.Value.ToString();
            while (KeepGoing)
            {
                using (var eClosing = AppToFromHardwareControlSignalingFactory.CreateEventWaitHandle(globalEventName))
                {
                    eClosing.WaitOne();
                    eClosing.Reset();
                }
                LowerPriority();
            }
        }

        /// <summary>
        /// Lower the thread priority.
        /// </summary>
        private void LowerPriority()
        {
            // Signals that arrive before ViewLoaded creates the processing thread are ignored.
            // A thread that has already ended cannot take a new priority, so that case is ignored.
            if (ProcessingThread != null)
            {
                try { ProcessingThread.Priority = ThreadPriority.Lowest; }
                catch (ThreadStateException) { }
            }
        }

        /// <summary>
        /// Same wait, reset and act loop as LowerPrioritySignalObserver, on its own event,
        /// returning the worker to BelowNormal.
        /// </summary>
        private void RestorePrioritySignalObserver()
        {
            var globalEventName = "Global\\INCUCYTE_RESTOREJOBPROCESSINGPRIORITY" + Args.JobProcessorID.Value.ToString();
            while (KeepGoing)
            {
                using (var eClosing = AppToFromHardwareControlSignalingFactory.CreateEventWaitHandle(globalEventName))
                {
                    eClosing.WaitOne();
                    eClosing.Reset();
                }
                RestorePriority();
            }
        }

        /// <summary>
        /// Restore the thread priority to default priority.
        /// </summary>
        private void RestorePriority()
        {
            // Like LowerPriority, ignores signals before the worker exists and the exception for a
            // thread that has ended.
            if (ProcessingThread != null)
            {
                try { ProcessingThread.Priority = ThreadPriorityDefault; }
                catch (ThreadStateException) { }
            }
        }

        /// <summary>
        /// Waits only once: after the signal it runs the hook, asks processing to stop, and the
        /// thread ends.
        /// </summary>
        private void TerminateSignalObserver()
        {
            var globalEventName = "Global\\INCUCYTE_TERMINATEJOBPROCESSING" + Args.JobProcessorID.Value.ToString();
            using (var eClosing = AppToFromHardwareControlSignalingFactory.CreateEventWaitHandle(globalEventName))
            {
                eClosing.WaitOne();
                eClosing.Reset();
            }
            AckTerminateHook();
            StopProcessing();
        }

        /// <summary>
        /// Runs on the terminate-observer thread just before StopProcessing; the base does nothing.
        /// </summary>
        protected virtual void AckTerminateHook()
        {
        }

        /// <summary>
        /// Both flags are cleared on the UI thread, so the change is ordered with the other posted
        /// view updates.
        /// </summary>
        private void StopProcessing()
        {
            View.BeginInvoke(new MethodInvoker(() => 
                { 
                    KeepGoing = false;
                    if (Processor != null)
                        Processor.KeepProcessing = KeepGoing; 
                }));
        }

        /// <summary>
        /// Body of the worker thread. Events are hooked before KeepProcessing is set and Process
        /// starts, so no early status is missed; an exception is reported as a crash, and the
        /// finally block sends the stopped signal on every exit.
        /// </summary>
        private void ProcessingLoop()
        {
            try
            {
                ObserveProcessor();

                Processor.KeepProcessing = true;

                View.BeginInvoke(new MethodInvoker( () => View.EnableControlBox() ));

                Processor.Process();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex.AllMessages(" | "));
                HandleProcessingLoopCrashed(ex);
            }
            finally
            {
                HandleProcessingStopped();
            }
        }

        /// <summary>
        /// An override that does not call base leaves the view with no status, finish or cleanup
        /// updates.
        /// </summary>
        protected virtual void ObserveProcessor()
        {
            Processor.StatusChanged += _processor_StatusChanged;
            Processor.ProcessingStarted += _processor_ProcessingStarted;
            Processor.EstimateChanged += _processor_EstimateChanged;
            Processor.Finished += _processor_Finished;
            Processor.LogSkippedTask += _processor_LogSkippedTask;
            Processor.DeviceActivityPreventsContinuation += _processor_DeviceActivityPreventsContinuation;
            Processor.CantDoJob += _processor_CantDoJob;
            Processor.JobCleanupStopped += Processor_JobCleanupStopped;
            Processor.JobCleanupStarted += Processor_JobCleanupStarted;
        }

        private void _processor_DeviceActivityPreventsContinuation(object sender, DeviceActivityEventArgs e)
        {
            // Shows the blocking device activity, then finishes as a failure with the bare console
            // line.
            Status = "Processing has been halted for device status '{0}'.".FormatSafe(e.Value);
            ShowFinishStatus("Halted", false, false);
        }

        private void _processor_LogSkippedTask(object sender, StringEventArgs e)
        {
            Status = "Logging skipped...";
            Logger.LogSkipSafe(e.Value);
        }

        /// <summary>
        /// Handled like a crash apart from the text: logged, signaled as failed when a processor ID
        /// exists, and finished as Quit.
        /// </summary>
        private void _processor_CantDoJob(object sender, ExceptionEventArgs e)
        {
            Status = "Unable to do Analysis Job";
            Logger.LogCrashSafe(e.Exception, Args.JobBaseID);

            if (Args.JobProcessorID.HasValue)
                SrSignaler.JobProcessingFailed(Args.JobProcessorID.Value);

            ShowFinishStatus("Quit", false, false);
        }

        private void _processor_Finished(object sender, JobProcessorBaseFinishedArgs e)
        {
            // The processor's message, success flag and notify choice go straight to
            // ShowFinishStatus.
            ShowFinishStatus(e.Message, e.Success, e.NotifyFinish);
        }

        private void _processor_ProcessingStarted(object sender, StringEventArgs e)
        {
            ShowStartStatus(e.Value);
        }

        private void _processor_EstimateChanged(object sender, StringEventArgs e)
        {
            // Only stored; it appears with the next Status write, whose posted delegate reads this
            // field when it runs.
            EstimateString = e.Value;
        }

        private void _processor_StatusChanged(object sender, StringEventArgs e)
        {
            Status = e.Value;
        }

        private void Processor_JobCleanupStarted(object sender, StringEventArgs e)
        {
            // Cleanup start and end are marshalled to the UI thread like every other view change.
            View.BeginInvoke(new MethodInvoker(() => View.StartJobCleanup(e.Value)));
        }

        private void Processor_JobCleanupStopped(object sender, StringEventArgs e)
        {
            View.BeginInvoke(new MethodInvoker(() => View.EndJobCleanup(e.Value)));
        }

        /// <summary>
        /// Used when ViewLoaded finds no processor; no worker thread is started then.
        /// </summary>
        private void HandleBadConnection()
        {
            ReportError("Could not connect to the specified device to begin processing.", null);
            Status = "Can't connect to " + Args.SessionDescriptor;
            ShowFinishStatus("No Connection", false, false);
        }

        /// <summary>
        /// Failure is signaled here, and the worker's finally block still sends the stopped signal
        /// afterwards.
        /// </summary>
        protected void HandleProcessingLoopCrashed(Exception ex)
        {
            ReportError("Processor crashed.", ex);
            Status = "Processor crashed.";
            Logger.LogCrashSafe(ex, Args.JobBaseID);

            if (Args.JobProcessorID.HasValue)
                SrSignaler.JobProcessingFailed(Args.JobProcessorID.Value);

            ShowFinishStatus("Crashed", false, false);
        }

        private void HandleProcessorUnableToContine(DeviceActivity activity)
        {
            Status = String.Format("Processing has been halted for device status '{0}'.", activity);
            ShowFinishStatus("Halted", false, false);
        }

        /// <summary>
        /// The protected setter lets subclasses mark the stop as already reported.
        /// </summary>
        public bool SrNotifiedOfStop
        {
            get;
            protected set;
        }

        protected void HandleProcessingStopped()
        {
            // Jobs without a processor ID never signal, and the flag makes repeat calls do
            // nothing.
            if (Args.JobProcessorID.HasValue && !SrNotifiedOfStop)
            {
                SrSignaler.JobProcessingStopped(Args.JobProcessorID.Value);        
                SrNotifiedOfStop = true;
            }
        }

        /// <summary>
        /// Puts the window at the right edge, raised one window height per running process of this
        /// name, but never above the working area. Example: bottom 1040, height 200, two processes:
        /// Y = 1040 - 400 = 640, so the window spans 640 to 840.
        /// </summary>
        private void StackWindowInBottomRightCorner()
        {
            var control = View as Control;
            if (control == null)
                return;
            var workingArea = Screen.GetWorkingArea(control);
            var destPoint = new System.Drawing.Point(workingArea.Right - control.Width, workingArea.Bottom);
            var offset = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length;
            destPoint.Y = Math.Max(workingArea.Top, destPoint.Y - (offset * control.Height));
            control.Location = destPoint;
        }

        /// <summary>
        /// Write-only; each write posts the text together with the current EstimateString, so any
        /// thread may set it.
        /// </summary>
        private string Status
        {
            set
            {
                View.BeginInvoke(new MethodInvoker(() =>
                {
                    View.SetStatusLabelText(value);
                    View.SetTimeLabelText(EstimateString);
                }));
            }
        }

        private void ReportError(string message, Exception ex)
        {
            View.BeginInvoke(new MethodInvoker(() =>
            {
                var win32Window = View as IWin32Window;
                // A dialog appears only for a job with no processor ID that is not set to always
                // close, and only when the view is a window.
                if (Args.JobProcessorID.HasValue == false && !Args.AlwaysClose && win32Window != null)
                    DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<IAnalysisJobMessageService>(DevExpress.Mvvm.ServiceContainer.Default).JobProcessorError(win32Window, message, ex);
            }));
        }

        private void ShowStartStatus(string jobName)
        {
            View.BeginInvoke(new MethodInvoker(() =>
                {
                    // Example: a FormTextAction of Analyzing and job name Plate 1 give the title
                    // Analyzing 'Plate 1'.
                    View.Text = "{0} '{1}'".FormatSafe(FormTextAction, jobName);
                    View.StatusSpinnerVisible = true;
                }));
        }

        private void ShowFinishStatus(string text, bool success, bool notifyFinished)
        {
            View.BeginInvoke(new MethodInvoker(() =>
            {
                // True means the processor finished on its own; false means a stop came first from
                // the terminate signal or closing, so the result text is replaced.
                if (KeepGoing)
                {
                    View.Text = text;
                    View.StatusSpinnerVisible = true;
                    View.ShowStatusSpinnerImage(success);
                    // Console output so the job management system knows we're done
                    if (notifyFinished)
                    {
                        Console.Out.WriteLine("<JobFinished jobID=\"{0}\" />", Args.JobBaseID);
                    }
                    else
                    {
                        ConsoleWriteUnfinished();
                    }
                }
                else
                {
                    View.Text = "Processing Terminated";
                    View.StatusSpinnerVisible = false;
                    ConsoleWriteUnfinished();
                }                

                // Cleared here so any later finish event takes the terminated branch.
                KeepGoing = false;                
                // && binds tighter than ||: the view closes when the box is checked and the job
                // succeeded, or whenever AlwaysClose is set.
                if (View.CloseWhenFinishedCheckBoxChecked && success || Args.AlwaysClose)
                    View.Close();
            }));
        }

        private void ConsoleWriteUnfinished()
        {
            Console.Out.WriteLine("<JobFinished/>");
        }
        #endregion

        #region protected

        /// <summary>
        /// Shared stop flag read by the observer loops and ShowFinishStatus; nothing in this class
        /// sets it back to true.
        /// </summary>
        protected bool KeepGoing { get; private set; }

        #endregion

        #region public properties

        public string JobProcessorCommonTypeDescription
        {
            get { return Processor.JobCommonType.Description(); }
        }

        public IncuCyteUserPreferences Prefs { get; private set; }

        public JobProcessorArgsBase Args { get; private set; }

        public virtual bool ClosingViewDeletesJob { get { return false; } }

        protected JobProcessorLoggerBase Logger { get; private set; }

        /// <summary>
        /// Equal to the non-reduced starting priority, so a restore signal returns the worker to
        /// its normal level.
        /// </summary>
        private const ThreadPriority ThreadPriorityDefault = ThreadPriority.BelowNormal;

        private const ThreadPriority LoweredThreadPriority = ThreadPriority.Lowest;

        protected HardwareControlSignaler SrSignaler { get; private set; }

        public IJobProcessingView View { get; private set; }
        protected IJobProcessorCommon Processor { get; private set; }

        protected abstract string FormTextAction { get; }

        /// <summary>
        /// The worker is created and given its priority before any observer starts, so priority
        /// signals find a thread; jobs without a processor ID get no observers and cannot be
        /// lowered, restored or terminated by signal.
        /// </summary>
        public void ViewLoaded()
        {
            if (Processor == null)
            {
                HandleBadConnection();
            }
            else
            {
                // Start the thread that processes the records in the backing data store.
                ProcessingThread = new Thread(new ThreadStart(ProcessingLoop));
                ProcessingThread.Priority = InitialThreadPriority;
                ProcessingThread.Start();

                if (Args.JobProcessorID != null)
                {
                    // Start the thread that monitors for soft signals to lower the priority.
                    LowerPriorityObservingThread =
                        AppToFromHardwareControlSignalingFactory.CreateObserverThread(LowerPrioritySignalObserver,
                                                                                      "LowerPrioritySignalObserver-JobProcPresenterBase");
                    LowerPriorityObservingThread.Start();

                    // Start the thread that monitors for soft signals to restore the priority.
                    RestorePriorityObservingThread =
                        AppToFromHardwareControlSignalingFactory.CreateObserverThread(RestorePrioritySignalObserver,
                                                                                      "RestorePrioritySignalObserver-JobProcPresenterBase");
                    RestorePriorityObservingThread.Start();

                    // Start the thread that monitors for soft signals to terminate processing.
                    TerminateObservingThread =
                        AppToFromHardwareControlSignalingFactory.CreateObserverThread(TerminateSignalObserver,
                                                                                      "TerminateSignalObserver-JobProcPresenterBase");
                    TerminateObservingThread.Start();
                }
            }
        }
        private Thread ProcessingThread;

        private Thread LowerPriorityObservingThread;

        private Thread RestorePriorityObservingThread;

        private Thread TerminateObservingThread;

        private ThreadPriority InitialThreadPriority
        {
            get
            {
                // ReducedPriority starts the worker at Lowest, the level a lower signal would set.
                return Args.ReducedPriority ? ThreadPriority.Lowest : ThreadPriority.BelowNormal;
            }
        }

        #endregion

        /// <summary>
        /// Aborts the observers because their waits never time out, then blocks the caller until
        /// the worker ends; the Unstarted check skips Join when the worker never started.
        /// </summary>
        public void ViewClosing()
        {
            KeepGoing = false;
            if (Processor != null)
                Processor.KeepProcessing = KeepGoing;

            if (LowerPriorityObservingThread != null)
            {
                LowerPriorityObservingThread.Abort();
                LowerPriorityObservingThread = null;
            }

            if (RestorePriorityObservingThread != null)
            {
                RestorePriorityObservingThread.Abort();
                RestorePriorityObservingThread = null;
            }

            if (TerminateObservingThread != null)
            {
                TerminateObservingThread.Abort();
                TerminateObservingThread = null;
            }

            if (ProcessingThread != null && ProcessingThread.ThreadState != System.Threading.ThreadState.Unstarted)
                ProcessingThread.Join(); 
        }

        /// <summary>
        /// Latest estimate from the processor, shown beside each status; starts empty.
        /// </summary>
        private string EstimateString;
    }
}
