/*
 * Runs one analysis job processor on a background thread behind a small status window, and reports
 * its progress and outcome. ProcessingLoop builds the IJobProcessor from the constructor's args,
 * hooks its events and runs it, while the handlers never touch controls directly but post changes
 * through BeginInvoke via the Status setter, ShowStartStatus and ShowFinishStatus. When the args
 * carry a JobProcessorID, three observer threads wait on named system events to lower or restore
 * the processing thread's priority or to stop processing, and the hardware control signaler sends
 * configured, failed and stopped for that ID. KeepGoing is cleared by StopProcessing or by closing
 * the form and is copied into the processor's KeepProcessing. Finish results are also written to
 * standard output as a JobFinished element.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Forms;
using System.ComponentModel;

namespace Solletra.IncuCyte.Win.Jobs.Processing
{
   public class JobTaskProcessorWindow : IcFormBase
   {
      /// <summary>
      /// Runs ProcessingLoop; the observer threads and the public priority methods change its
      /// priority while it runs.
      /// </summary>
      private Thread _processingThread;

      private IncuCyteUserPreferences _preferences;
      /// <summary>
      /// Set once in the constructor and read from every thread; the constructor asserts it is
      /// non-null and has no Error.
      /// </summary>
      private AlysJobProcessorArgs _args;

      /// <summary>
      /// Sends started, failed and stopped notices keyed by JobProcessorID; it is only called when
      /// that ID has a value.
      /// </summary>
      private HardwareControlSignaler _hardwareControlSignaler;

      /// <summary>
      /// The three observer threads exist only when JobProcessorID has a value and are aborted in
      /// OnFormClosing.
      /// </summary>
      private Thread _lowerPriorityObservingThread;
      private Thread _restorePriorityObservingThread;
      private Thread _terminateObservingThread;
      private const ThreadPriority ThreadPriorityDefault = ThreadPriority.BelowNormal;
      private const ThreadPriority LoweredThreadPriority = ThreadPriority.Lowest;

      /// <summary>
      /// Null until ProcessingLoop builds it, and stays null if the build fails, so every user
      /// checks for null first.
      /// </summary>
      IJobProcessor _processor;

      private IContainer components;
      private CheckEdit _closeWhenFinishedBox;
      private LabelControl _statusLabel;
      private PictureBox _statusSpinner;
      private LabelControl _timeLabel;
      private ImageList images;

      /// <summary>
      /// Shared run flag: the observer loops test it, StopProcessing and OnFormClosing clear it,
      /// and ShowFinishStatus uses it to tell a terminated run from one that ended by itself.
      /// </summary>
      bool KeepGoing = true;
      /// <summary>
      /// Latest estimate from the processor; it is only drawn when the next Status value is posted.
      /// </summary>
      private string _estimateString = "";

      public JobTaskProcessorWindow( AlysJobProcessorArgs args )
      {
         Solletra.SnAssert.NotNull( args );
         Solletra.SnAssert.IsTrue( args.Error == null );

         _args = args;
         this.Icon = Resources.Graph;

         // Places the window before Status is first set, since that setter posts through
         // BeginInvoke.
         StackWindowInBottomRightCorner();
         _estimateString = "";

         Text = "Initializing...";
         Status = "Opening connection and preparing to process...";
         // The window cannot be closed until ProcessingLoop has built the processor and hooked its
         // events, or until a finish status is shown, which is when the control box comes back on.
         this.ControlBox = false;

         // Loaded only to read the default for the close-when-finished box and to hand to the
         // processor builder.
         _preferences = new IncuCyteUserPreferences( IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsPath, null, null, null, false );

         _hardwareControlSignaler = new HardwareControlSignaler();

         // With AlwaysClose the box is forced on and locked, which matches ShowFinishStatus
         // closing the window on any outcome in that mode.
         if( _args.AlwaysClose )
         {
            _closeWhenFinishedBox.Checked = true;
            _closeWhenFinishedBox.Enabled = false;
         }
         else
         {
            _closeWhenFinishedBox.Checked = _preferences.ProcessorCloseWhenFinished;
            _closeWhenFinishedBox.Enabled = true;
         }
      }

      protected override void OnLoad( EventArgs e )
      {
         base.OnLoad( e );

         // Launch the processor loop thread.
         _processingThread = new Thread( this.ProcessingLoop );
         // Starts at Lowest when ReducedPriority is set, otherwise BelowNormal; the thread is
         // started in OnLoad, so the form exists when its handlers first post to the UI.
         _processingThread.Priority = this.InitialThreadPriority;
         _processingThread.Start();

         // Observers are only started with a JobProcessorID, because each event name they wait on
         // ends with that ID.
         if( _args.JobProcessorID != null )
         {
            // Launch the signal-observing thread for lowering priority.
            _lowerPriorityObservingThread =
               AppToFromHardwareControlSignalingFactory.CreateObserverThread(
                  LowerPrioritySignalObserver,
                  "LowerPrioritySignalObserver-JobProc" );
            _lowerPriorityObservingThread.Start();

            // Launch the signal-observing thread for restoring priority.
            _restorePriorityObservingThread =
               AppToFromHardwareControlSignalingFactory.CreateObserverThread(
                  RestorePrioritySignalObserver,
                  "RestorePrioritySignalObserver-JobProc" );
            _restorePriorityObservingThread.Start();

            // Launch the signal-observing thread for terminating processing.
            _terminateObservingThread =
               AppToFromHardwareControlSignalingFactory.CreateObserverThread(
                  TerminateSignalObserver,
                  "TerminateSignalObserver-JobProc" );
            _terminateObservingThread.Start();
         }
      }

      protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
      {
         base.OnClosing( e );
      }

      /// <summary>
      /// The starting priority for the processing thread, e.g. ReducedPriority true gives Lowest
      /// and false gives BelowNormal.
      /// </summary>
      private ThreadPriority InitialThreadPriority
      {  // get
         get
         {
            if( _args.ReducedPriority )
            {
               return ThreadPriority.Lowest;
            }
            return ThreadPriority.BelowNormal;
         }
      }

      //=================================================
      #region Handling Signals from Vessel to Processor
      //=================================================

      private void LowerPrioritySignalObserver()
      {
         // The Global prefix places the event in the machine-wide namespace, so a process in
         // another session can signal it; with ID 7 the name ends in PRIORITY7.
         string eventName =
            "Global\\INCUCYTE_REDUCEJOBPROCESSINGPRIORITY" + _args.JobProcessorID.Value.ToString();

         // The flag is only checked after a signal arrives, so a blocked wait is ended on close by
         // the Abort in OnFormClosing, not by this test.
         while( KeepGoing )
         {
            // Wait for this event.
            using( EventWaitHandle loweringPriorityEvent =
               AppToFromHardwareControlSignalingFactory.CreateEventWaitHandle( eventName ) )
            {
               // Blocks until the event is set, then resets it by hand so the next loop waits for
               // a new signal; a fresh handle is opened on each pass.
               loweringPriorityEvent.WaitOne();
               loweringPriorityEvent.Reset();
            }

            // Lower the priority.
            this.LowerPriority();
         }
      }

      /// <summary>
      /// Can be called from any thread; it does nothing before the processing thread exists.
      /// </summary>
      public void LowerPriority()
      {
         // If the processing thread priority is set to anything higher than lowest, set it to lowest.
         if( _processingThread != null )
         {
            try
            {
               // Setting Priority on a thread that has already finished throws
               // ThreadStateException, which is swallowed below.
               _processingThread.Priority = ThreadPriority.Lowest;
            }
            catch( ThreadStateException )
            {
               // The processing thread has already ended.
            }
         }
      }

      /// <summary>
      /// Same wait-reset-act loop as the lowering observer, on its own event name.
      /// </summary>
      private void RestorePrioritySignalObserver()
      {
         string eventName =
            "Global\\INCUCYTE_RESTOREJOBPROCESSINGPRIORITY" + _args.JobProcessorID.Value.ToString();

         while( KeepGoing )
         {
            // Wait for this event.
            using( EventWaitHandle restoringPriorityEvent =
               AppToFromHardwareControlSignalingFactory.CreateEventWaitHandle( eventName ) )
            {
               restoringPriorityEvent.WaitOne();
               restoringPriorityEvent.Reset();
            }

            // Restore the priority.
            this.RestorePriority();
         }
      }

      public void RestorePriority()
      {
         // Restore the priority.
         if( _processingThread != null )
         {
            try
            {
               // BelowNormal is the same value InitialThreadPriority gives without
               // ReducedPriority, so a reduced-priority run is raised by a restore signal.
               _processingThread.Priority = ThreadPriority.BelowNormal; // Default.
            }
            catch( ThreadStateException )
            {
               // The processing thread has already ended.
            }
         }
      }

      /// <summary>
      /// Waits for a single signal and then stops processing; unlike the priority observers it does
      /// not loop.
      /// </summary>
      private void TerminateSignalObserver()
      {
         string eventName =
            "Global\\INCUCYTE_TERMINATEJOBPROCESSING" + _args.JobProcessorID.Value.ToString();

         // Wait for this event.
         using( EventWaitHandle keepGoingEvent =
            AppToFromHardwareControlSignalingFactory.CreateEventWaitHandle( eventName ) )
         {
            keepGoingEvent.WaitOne();
            keepGoingEvent.Reset();
         }

         // Terminate the processing.
         this.StopProcessing();
      }

      /// <summary>
      /// Posts the stop to the UI thread, so KeepGoing and KeepProcessing change there and not on
      /// the calling observer thread.
      /// </summary>
      public void StopProcessing()
      {
         // BeginInvoke on a disposed form would throw, so a signal that comes after the window is
         // gone is ignored.
         if( IsDisposed ) return;

         // Lower the keepgoing flag so that the thread will quit.
         this.BeginInvoke( (MethodInvoker)delegate
         {
            KeepGoing = false;

            // the processor will also check this flag.
            if( _processor != null )
            {
               _processor.KeepProcessing = KeepGoing;
            }
         } );
      }

      //=================================================
      #endregion Handling Signals from Vessel to Processor
      //=================================================

      private void ProcessingLoop()
      {
         try
         {
            // Packs the three thread count settings from the args for the processor's engines.
            JobEngineThreadCounts counts = new JobEngineThreadCounts( _args.IppThreadCount, _args.MklThreadCount, _args.OmpThreadCount );

            // Passes JobID.Value, so a run without a JobID throws here and is reported as a crash
            // by the catch below.
            _processor = DeviceAlysJobProcessorBuilder.Build(
               _args.SessionDescriptor,
               _args.JobType,
               _args.JobID.Value,
               _args.JobProcessorID,
               _preferences,
               counts,
               _args.RemainingTaskCountStopThreshold,
               _args.JobTaskIdsFileName,
               _args.ForceTaskTimeout );

            // A null result is treated as a failed connection: the window shows No Connection and
            // the finally block still sends stopped.
            if( _processor == null )
            {
               this.HandleBadConnection();
               return;
            }

            // All handlers are attached before Process is called so that no status, estimate or
            // finish event is missed.
            _processor.StatusChanged += _processor_StatusChanged;
            _processor.ProcessingStarted += _processor_ProcessingStarted;
            _processor.EstimateChanged += _processor_EstimateChanged;
            _processor.Finished += _processor_Finished;
            _processor.SaveTaskResultFailed += _processor_SaveTaskResultFailed;
            _processor.LogSkippedTask += _processor_LogSkippedTask;
            _processor.DeviceActivityPreventsContinuation += _processor_DeviceActivityPreventsContinuation;
            _processor.ImageLoadException += _processor_ImageLoadException;
            _processor.ProcessingException += _processor_ProcessingException;
            _processor.CantDoJob += _processor_CantDoJob;
            _processor.FailCantDoJobFailed += _processor_FailCantDoJobFailed;
            _processor.TaskTimedOut += _processor_TaskTimedOut;

            // Starts true; StopProcessing and OnFormClosing later clear it to stop the run.
            _processor.KeepProcessing = true;
            // The window may only be closed once the processor exists, so closing can pass the
            // stop flag to it.
            this.BeginInvoke( (MethodInvoker)delegate
            {
               this.ControlBox = true;
            } );
            // Blocks this thread for the whole run; the handlers above report progress and outcome
            // while it runs.
            _processor.Process();
         }
         catch( Exception ex )
         {
            // The full report is traced before the crash is shown, so the details are kept even if
            // the UI post fails.
            SnTrace.WriteLine( ex.GetFullReport() );
            this.HandleProcessingLoopCrashed( ex );
         }
         finally
         {
            // Runs after success, a failed connection or a crash, so a JobProcessorID always gets
            // a stopped notice when this thread leaves.
            this.HandleProcessingStopped();
         }
      }

      // ==========================================
      // Event Handlers from Non-UI thread.
      // ==========================================

      private void _processor_ProcessingException( object sender, JobTaskExceptionArgs e )
      {
         // Only the status text changes; the run goes on.
         this.Status = "Logging task processing error...";
      }

      private void _processor_ImageLoadException( object sender, IncuCyteImageLoadExceptionEventArgs e )
      {
         this.Status = "Logging image load error...";
      }

      /// <summary>
      /// A device state that blocks the run ends it as a failure, so the window stays open unless
      /// AlwaysClose is set.
      /// </summary>
      private void _processor_DeviceActivityPreventsContinuation( object sender, DeviceActivityEventArgs e )
      {
         this.Status =
            "Processing has been halted for device status '{0}'.".FormatSafe(
               e.Value );

         ShowFinishStatus( "Halted", false, false );
      }

      private void _processor_LogSkippedTask( object sender, Solletra.Eventing.EventArguments.StringEventArgs e )
      {
         this.Status = "Logging skipped...";
      }

      private void _processor_SaveTaskResultFailed( object sender, JobTaskExceptionArgs e )
      {
         this.Status = "Logging save result error...";
      }

      /// <summary>
      /// Exception logging helper.
      /// </summary>
      private string JobProcessorIDString
      {  // get
         // Gives "Unknown" when the args or their JobProcessorID are missing, so crash logging
         // always has a value.
         get
         {
            if( _args != null )
            {
               if( _args.JobProcessorID.HasValue )
               {
                  return _args.JobProcessorID.Value.ToString();
               }
            }
            return "Unknown";
         }
      }

      /// <summary>
      /// Reports the failure over the signaler first, then shows Quit with success false, so only
      /// AlwaysClose closes the window.
      /// </summary>
      private void _processor_CantDoJob( object sender, Solletra.Eventing.EventArguments.ExceptionEventArgs e )
      {
         this.Status = "Unable to do Analysis";

         if( _args.JobProcessorID.HasValue )
         {
            _hardwareControlSignaler.JobProcessingFailed( _args.JobProcessorID.Value );
         }
         this.ShowFinishStatus( "Quit", false, false );
      }

      /// <summary>
      /// The job could not be done, and it could not be closed gracefully either.
      /// Sends a fail signal and shows the finish status.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void _processor_FailCantDoJobFailed( object sender, Solletra.Eventing.EventArguments.ExceptionEventArgs e )
      {
         this.Status = "Unable to either do Analysis or close it";

         if( _args.JobProcessorID.HasValue )
         {
            _hardwareControlSignaler.JobProcessingFailed( _args.JobProcessorID.Value );
         }
         this.ShowFinishStatus( "Quit", false, false );
      }

      /// <summary>
      /// A timed-out task ends the run as a failure in the same way as CantDoJob, with its own
      /// title.
      /// </summary>
      private void _processor_TaskTimedOut( object sender, Solletra.Eventing.EventArguments.SnEventArgs<IncuCyte.Models.Domain.Jobs.Specialties.ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID> e )
      {
         this.Status = "Processing task timed out.";

         if( _args.JobProcessorID.HasValue )
         {
            _hardwareControlSignaler.JobProcessingFailed( _args.JobProcessorID.Value );
         }
         this.ShowFinishStatus( "Task Timed Out", false, false );
      }

      /// <summary>
      /// Passes the processor's own message, success and notify choice to the finish display.
      /// </summary>
      private void _processor_Finished( object sender, JobProcessFinishedArgs e )
      {
         this.ShowFinishStatus( e.Message, e.Success, e.NotifyFinish );
      }

      /// <summary>
      /// Tells the other side the processor is configured before the title changes to name the job
      /// and the spinner appears.
      /// </summary>
      private void _processor_ProcessingStarted( object sender, Solletra.Eventing.EventArguments.StringEventArgs e )
      {
         if( _args.JobProcessorID.HasValue )
         {
            _hardwareControlSignaler.JobProcessingConfigured( _args.JobProcessorID.Value );
         }

         this.ShowStartStatus( e.Value );
      }

      private void _processor_EstimateChanged( object sender, Solletra.Eventing.EventArguments.StringEventArgs e )
      {
         // Only stored; it appears on screen with the next Status update.
         _estimateString = e.Value;
      }

      /// <summary>
      /// Status strings from the processor are shown as they come.
      /// </summary>
      private void _processor_StatusChanged( object sender, Solletra.Eventing.EventArguments.StringEventArgs e )
      {
         this.Status = e.Value;
      }

      //=============================
      // Helpers for Non-UI Thread.
      //=============================

      private void HandleBadConnection()
      {
         // Passes no exception, since a null build result has none.
         this.ReportError( "Could not connect to the specified device to begin processing.", null );
         Status = "Can't connect to " + _args.SessionDescriptor;
         this.ShowFinishStatus( "No Connection", false, false );
      }

      /// <summary>
      /// Called from the catch in ProcessingLoop; it reports, logs with the job and processor IDs,
      /// and signals failure before showing Crashed.
      /// </summary>
      private void HandleProcessingLoopCrashed( Exception ex )
      {
         this.ReportError( "Processor crashed.", ex );
         this.Status = "Processor crashed.";

         AlysJobProcessorLogger.LogCrashSafe( ex, _args.JobID, JobProcessorIDString );

         if( _args.JobProcessorID.HasValue )
         {
            _hardwareControlSignaler.JobProcessingFailed( _args.JobProcessorID.Value );
         }
         this.ShowFinishStatus( "Crashed", false, false );
      }

      /// <summary>
      /// A stop that was not at the operator's request.
      /// </summary>
      private void HandleProcessorUnableToContine( DeviceActivity activity )
      {
         this.Status =
            string.Format(
               "Processing has been halted for device status '{0}'.",
               activity );

         ShowFinishStatus( "Halted", false, false );
      }

      /// <summary>
      /// Called from the finally block, so it runs after any failed signal sent earlier in the same
      /// run.
      /// </summary>
      private void HandleProcessingStopped()
      {
         if( _args.JobProcessorID.HasValue )
         {
            _hardwareControlSignaler.JobProcessingStopped( _args.JobProcessorID.Value );
         }
      }

      /// <summary>
      /// Stacks each processor window above the others in the bottom right of the screen.
      /// </summary>
      private void StackWindowInBottomRightCorner()
      {
         // The screen is found from the window's handle, which creates it as the framework's
         // Screen.GetWorkingArea does (Mono's does not), so the constructor's status can be posted.
         Rectangle screen = System.Windows.Forms.Screen.FromHandle( this.Handle ).WorkingArea;
         // Y starts at the bottom of the working area, and X puts the window's right edge at the
         // screen width.
         Point pos = new Point( screen.Width - Width, screen.Height );

         // Count the processes on this system to see how many processors with open windows are open
         int count = Process.GetProcessesByName( Process.GetCurrentProcess().ProcessName ).Length;
         // The count includes this process, so with a 1040-pixel-high area, 110-pixel windows and
         // 3 processes Y is 1040 - 330 = 710; the Max keeps many windows from going above the top.
         pos.Y = Math.Max( 0, pos.Y - ( count * Height ) );

         Location = pos;
      }

      /// <summary>
      /// Stops the run, ends the observers, then waits for the processing thread to leave before
      /// the form closes.
      /// </summary>
      protected override void OnFormClosing( FormClosingEventArgs e )
      {
         // Cleared before the observers are aborted, so their loops cannot go round again and the
         // processor sees the stop.
         KeepGoing = false;

         // the processor will also check this flag.
         if( _processor != null )
         {
            _processor.KeepProcessing = KeepGoing;
         }

         using( var disabler = new ControlDisableEnabler( this ) )
         {
            if( _lowerPriorityObservingThread != null )
            {
               // Each observer is usually blocked in WaitOne, so it is aborted instead of waiting
               // for its event to be set.
               _lowerPriorityObservingThread.Abort();
               _lowerPriorityObservingThread = null;
            }

            if( _restorePriorityObservingThread != null )
            {
               _restorePriorityObservingThread.Abort();
               _restorePriorityObservingThread = null;
            }

            if( _terminateObservingThread != null )
            {
               _terminateObservingThread.Abort();
               _terminateObservingThread = null;
            }

            // Join would block on a thread never started, so that case is skipped; the join waits
            // for ProcessingLoop, including its finally block.
            if( _processingThread != null &&
               _processingThread.ThreadState != System.Threading.ThreadState.Unstarted )
            {
               _processingThread.Join();
            }
         }
      }

      // ==========================================
      // Other helpers
      // ==========================================
      private string Status
      {
         // Write-only; callable from any thread because the label update is posted, and each
         // update also redraws the estimate.
         set
         {
            this.BeginInvoke( (MethodInvoker)delegate
            {
               _statusLabel.Text = value;
               _timeLabel.Text = _estimateString;
            } );
         }
      }

      private void ReportError( string message, Exception ex )
      {
         // Errors are only shown in the window when there is no JobProcessorID and AlwaysClose is
         // off.
         this.BeginInvoke( (MethodInvoker)delegate
         {
            if( _args.JobProcessorID.HasValue == false )
            {
               // For JobProcessorID JobProcessors running under the GUI, we
               // report errors from the GUI. If we run one of the JobProcessors standalone,
               // we need to print errors in the form itself.
               if( _args.AlwaysClose == false )
               {
                  ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().
                     JobProcessorError( this, message, ex );
               }
            }
         } );
      }

      /// <summary>
      /// Posted to the UI thread; the spinner shown here keeps its designer image until the finish
      /// swaps it.
      /// </summary>
      private void ShowStartStatus( string jobName )
      {
         this.BeginInvoke( (MethodInvoker)delegate
         {
            this.Text = "Processing " + jobName;
            _statusSpinner.Visible = true;
         } );
      }

      /// <summary>
      /// Posted to the UI thread; it lets the window close, sets the title and image, writes the
      /// console result, and may close the window.
      /// </summary>
      private void ShowFinishStatus( string text, bool success, bool notifyFinished )
      {
         this.BeginInvoke( (MethodInvoker)delegate
         {
            this.ControlBox = true;
            // KeepGoing still true means the run ended by itself; false means it was stopped, and
            // the given text and success are ignored.
            if( KeepGoing )
            {
               this.Text = text;
               _statusSpinner.Visible = true;
               _statusSpinner.Image = images.Images[ success ? "Success" : "Failure" ];

               if( notifyFinished )
               {
                  // Only a notified finish reports its job ID; every other end writes the bare
                  // element from ConsoleWriteUnfinished.
                  Console.Out.WriteLine( "<JobFinished jobID=\"{0}\" />", _args.JobID.Value );
               }
               else
               {
                  this.ConsoleWriteUnfinished();
               }
            }
            else
            {
               this.Text = "Processing Terminated";
               _statusSpinner.Visible = false;
               this.ConsoleWriteUnfinished();
            }

            // For example, box checked and success false leaves the window open, while AlwaysClose
            // closes it after any outcome, a terminated run included.
            if( ( _closeWhenFinishedBox.Checked && success ) || _args.AlwaysClose )
            {
               Close();
            }
         } );
      }

      /// <summary>
      /// The bare element tells the reader of standard output that the job did not finish.
      /// </summary>
      private void ConsoleWriteUnfinished()
      {
         Console.Out.WriteLine( "<JobFinished/>" );
      }

      /// <summary>
      /// Frees the components container, which owns the image list.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Designer layout; the image list keys Success and Failure, at indices 0 and 1, are the
      /// names ShowFinishStatus looks up, and the spinner starts hidden.
      /// </summary>
      protected override void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Solletra.IncuCyte.Win.Jobs.Processing.JobTaskProcessorWindow ) );
         this._closeWhenFinishedBox = new DevExpress.XtraEditors.CheckEdit();
         this._statusLabel = new DevExpress.XtraEditors.LabelControl();
         this._statusSpinner = new System.Windows.Forms.PictureBox();
         this._timeLabel = new LabelControl();
         this.images = new System.Windows.Forms.ImageList( this.components );
         ( (System.ComponentModel.ISupportInitialize)( this._closeWhenFinishedBox.Properties ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize)( this._statusSpinner ) ).BeginInit();
         this.SuspendLayout();
         // 
         // _closeWhenFinishedBox
         // 
         this._closeWhenFinishedBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
         this._closeWhenFinishedBox.Location = new System.Drawing.Point( 12, 49 );
         this._closeWhenFinishedBox.Name = "_closeWhenFinishedBox";
         this._closeWhenFinishedBox.Properties.AutoWidth = true;
         this._closeWhenFinishedBox.Properties.Caption = "&Close this window when analysis completes";
         this._closeWhenFinishedBox.Size = new System.Drawing.Size( 246, 19 );
         this._closeWhenFinishedBox.TabIndex = 2;
         // 
         // _statusLabel
         // 
         this._statusLabel.Location = new System.Drawing.Point( 12, 9 );
         this._statusLabel.Name = "_statusLabel";
         this._statusLabel.Size = new System.Drawing.Size( 94, 13 );
         this._statusLabel.TabIndex = 1;
         this._statusLabel.Text = "[Status set in code]";
         // 
         // _statusSpinner
         // 
         this._statusSpinner.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this._statusSpinner.Image = ( (System.Drawing.Image)( resources.GetObject( "_statusSpinner.Image" ) ) );
         this._statusSpinner.Location = new System.Drawing.Point( 314, 30 );
         this._statusSpinner.Name = "_statusSpinner";
         this._statusSpinner.Size = new System.Drawing.Size( 36, 36 );
         this._statusSpinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this._statusSpinner.TabIndex = 3;
         this._statusSpinner.TabStop = false;
         this._statusSpinner.Visible = false;
         // 
         // _timeLabel
         // 
         this._timeLabel.Appearance.ForeColor = SystemColors.GrayText;
         this._timeLabel.Location = new System.Drawing.Point( 12, 29 );
         this._timeLabel.Name = "_timeLabel";
         this._timeLabel.Size = new System.Drawing.Size( 85, 13 );
         this._timeLabel.TabIndex = 4;
         this._timeLabel.Text = "[Time set in code]";
         // 
         // images
         // 
         this.images.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "images.ImageStream" ) ) );
         this.images.TransparentColor = System.Drawing.Color.Transparent;
         this.images.Images.SetKeyName( 0, "Success" );
         this.images.Images.SetKeyName( 1, "Failure" );
         // 
         // JobTaskProcessorWindow
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.ClientSize = new System.Drawing.Size( 362, 78 );
         this.Controls.Add( this._timeLabel );
         this.Controls.Add( this._statusSpinner );
         this.Controls.Add( this._statusLabel );
         this.Controls.Add( this._closeWhenFinishedBox );
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
         this.MaximizeBox = false;
         this.Name = "JobTaskProcessorWindow";
         this.Text = "[Title set in code]";
         ( (System.ComponentModel.ISupportInitialize)( this._closeWhenFinishedBox.Properties ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize)( this._statusSpinner ) ).EndInit();
         this.ResumeLayout( false );
         this.PerformLayout();

      }
   }
}
