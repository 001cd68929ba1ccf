/*
 * Runs the tasks of one job for a single processor. Process loads the job-wide spec, fills a queue
 * of task IDs from a file or from settings, and reads the task type from the first queued ID. It
 * configures the image-analysis processor when that type needs it, then dequeues the IDs one at a
 * time. Each ID is guarded by a named mutex built from the job and task IDs, so an ID whose mutex
 * can't be taken within one second is skipped. ProcessTaskCore then fetches the spec, checks
 * device status and the stop threshold, runs or fails the task, saves the result and pauses, and
 * it returns Break, Continue or Return to steer the loop. KeepProcessing is the shared flag that
 * stops both the loop and the histogram processor.
 */
using Solletra.DateTimeManagement;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Eventing;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.SystemNamespaceExtensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Data.Linq;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    /// <summary>
    /// Progress, status, estimate, failure and finish reports all go out through the base class's
    /// On... methods. The task processor's exception events are logged here and then forwarded
    /// through that same base.
    /// </summary>
    public class JobProcessor : Analysis.Jobs.Processing.AlysJobProcessorDisposableNotifyingBase, IJobProcessor
    {
        /// <summary>
        /// Backing field for KeepProcessing. It starts false, so the constructor's assignment of
        /// true counts as a change.
        /// </summary>
        private bool _KeepProcessing;
        /// <summary>
        /// Counts how often each task identifier has been met during this processor's lifetime.
        /// ProcessTaskCore compares that count with Settings.TaskSeenCountLimit to decide whether
        /// to process the task or fail it.
        /// </summary>
        private ScanVesselImageStackIdentifierBag TaskIdentifierBag;
        /// <summary>
        /// Holds the task IDs still to be handled. Process fills it once, and each loop pass
        /// dequeues one ID from it; it stays null until the IDs are loaded.
        /// </summary>
        private Queue<int> SpecificJobTaskIDs;
        /// <summary>
        /// The ID dequeued last, which ProcessTaskCore and its helpers read through .Value or ?? 0.
        /// It is set before every ProcessTaskCore call.
        /// </summary>
        private int? CurrentDequeuedTaskID;
        /// <summary>
        /// Created lazily by the HistogramTaskProcessor property. The KeepProcessing setter and
        /// Dispose read this field directly, so stopping or disposing never creates one just to
        /// cancel it.
        /// </summary>
        private HistogramTaskProcessor _HistogramTaskProcessor;

        public JobProcessor(
            JobType aJobType,
            int aJobID,
            IJobProcessorServices aServices,
            ITaskProcessorFactory aTaskProcessorFactory,
            User aUser,
			JobProcessorSettings aSettings
        )
            : base(aSettings)
        {
            // Rejects a null job type, services, factory or user up front; the later code
            // dereferences all of them without checks.
            SnAssert.NotNull(aJobType, aServices, aTaskProcessorFactory, aUser);
            this.JobType = aJobType;
            this.JobID = aJobID;
            this.Services = aServices;
            // The task processor is built for the job type and subscribed to below. Dispose both
            // unsubscribes and disposes it.
            this.ImageAnalysisTaskProcessor = aTaskProcessorFactory.CreateTaskProcessor(aJobType, new JobTaskProcessorMode());
            this.User = aUser;
            // Goes through the setter. Since the backing field starts false, this counts as a
            // change, but it doesn't touch the histogram processor because the value is true.
            KeepProcessing = true;
            TaskIdentifierBag = new ScanVesselImageStackIdentifierBag();
            this.ImageAnalysisTaskProcessor.ImageLoadException += TaskProcessor_ImageLoadException;
            this.ImageAnalysisTaskProcessor.ProcessingException += TaskProcessor_ProcessingException;
        }

        /// <summary>
        /// Tears down only on the first explicit dispose: the task processor is disposed and its
        /// two handlers removed, then the histogram processor is disposed. The base dispose runs on
        /// every call, including finalizer calls.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    LogIt("JobProcessor.Dispose userCalled begin");

                    ImageAnalysisTaskProcessor?.Dispose();
                    if (ImageAnalysisTaskProcessor != null)
                    {
                        ImageAnalysisTaskProcessor.ImageLoadException -= TaskProcessor_ImageLoadException;
                        ImageAnalysisTaskProcessor.ProcessingException -= TaskProcessor_ProcessingException;
                    }
                    ImageAnalysisTaskProcessor = null;

                    _HistogramTaskProcessor?.Dispose();
                    _HistogramTaskProcessor = null;

                    LogIt("JobProcessor.Dispose userCalled end");
                }
            }
            base.Dispose(userCalled);
        }

        /// <summary>
        /// Yields the processor ID as text for log lines, e.g. an ID of 7 gives "7". Missing
        /// settings or a null ID both give "Unknown".
        /// </summary>
        private string JobProcessorIdLogStr => Settings == null ? "Unknown" : (Settings.JobProcessorID == null ? "Unknown" : $"{Settings.JobProcessorID.Value}");

        /// <summary>
        /// Logs the task exception with the job ID from Spec, then re-raises it to this processor's
        /// own subscribers.
        /// </summary>
        private void TaskProcessor_ProcessingException(object sender, JobTaskExceptionArgs args)
        {
            AlysJobProcessorLogger.LogTaskProcessingExceptionSafe(Spec.JobID, args, JobProcessorIdLogStr);
            this.OnProcessingException(args);
        }

        /// <summary>
        /// Same pattern as the processing handler: log with the job ID, then forward the image-load
        /// failure through the base event.
        /// </summary>
        private void TaskProcessor_ImageLoadException(object sender, IncuCyteImageLoadExceptionEventArgs args)
        {
            // The logging for this event should be handled at the image level?  That is, it should know (at least) the job ID and task ID.  Otherwoise we'll get a lot of duplication.
            AlysJobProcessorLogger.LogLoadImageExceptionSafe(Spec.JobID, args, JobProcessorIdLogStr);
            this.OnImageLoadException(args);
        }

        protected int JobID { get; private set; }

        protected IJobProcessorServices Services { get; private set; }

        protected ITaskProcessor ImageAnalysisTaskProcessor { get; private set; }

        protected User User { get; private set; }

        /// <summary>
        /// Exposed so that processing can be aborted.
        /// </summary>
        public bool KeepProcessing
        {
            get { return _KeepProcessing; }
            set
            {
                if (_KeepProcessing == value) { return; } // no change
                _KeepProcessing = value;
                if (_KeepProcessing == false)
                {
                    // Make sure to stop the other processor too
                    if (_HistogramTaskProcessor != null)
                    {
                        // Cancels any histogram work already in progress, because
                        // HistogramTaskProcessor.Process runs on the calling thread and the loop
                        // flag alone can't interrupt it.
                        _HistogramTaskProcessor.IsCanceled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Null until Process loads it. It stays null when the services report no spec, and the
        /// methods that read Spec.JobID, Vessel, ProcDef or ParentJobID all run only after a
        /// non-null spec has been loaded.
        /// </summary>
        protected JobWideSpec Spec { get; private set; }      

        /// <summary>
        /// Analysis or Sorting or Histogram
        /// </summary>
        public JobType JobType { get; private set; }

        /// <summary>
        /// This is so we know whether to process it as an image analysis task (which requires detailed loading of task data) or as
        /// a Histogram task (which uses a separate process queue and therefore separate task data).
        /// </summary>
        public AlysJobTaskType TaskType { get; private set; }

        /// <summary>
        /// Creates the histogram processor on first use with the aggregator services; later reads
        /// return the same instance.
        /// </summary>
        private HistogramTaskProcessor HistogramTaskProcessor
        {
            get
            {
                if (_HistogramTaskProcessor == null)
                {
                    _HistogramTaskProcessor = new HistogramTaskProcessor(Services.GetHistogramAggregatorServices());
                }
                return _HistogramTaskProcessor;
            }
        }

        /// <summary>
        /// The remaining count seen on the first task of a run, used as the 0% baseline for the
        /// time estimate. Process resets it to null before its loop.
        /// </summary>
        protected int? OriginalTasksRemainingCount { get; private set; }

        protected int JobTasksRequestedCount { get; private set; }
        /// <summary>
        /// The latest remaining count reported by a task spec. It feeds the status text, the stop
        /// threshold and the choice of pause length.
        /// </summary>
        protected int RemainingTaskCount { get; private set; }

        /// <summary>
        /// Processes tasks until there are no more.
        /// </summary>
        public void Process()
        {
            // The stages run in a fixed order: spec, task IDs, task type, configure, loop. Each
            // stage uses what the previous one set, so a failing stage returns before the later
            // ones run. Exception failures go through FailCantDoJob and return without OnFinished,
            // while task-ID problems finish as "Aborted".
            AssertNotDisposed();

            LogIt("JobProcessor.Process begin");

            LogIt("LoadJobWideSpec - begin");
            this.OnStatusChanged("Retrieving Analysis Information...");
            try
            {
                this.Spec = LoadJobWideSpec();
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                FailCantDoJob(exception, "Load Job Spec");
                return;
            }
            // A null spec is treated as a job with nothing left to do, and it finishes
            // successfully instead of failing.
            if (this.Spec == null)
            {
                this.OnEstimateChanged("");
                this.OnStatusChanged("Analysis completed before receiving tasks");
                var raiseWarningIfNoProcessed = false;
                this.OnFinished("Finished", true, !raiseWarningIfNoProcessed);
                return;
            }          
            LogIt("LoadJobWideSpec - end");

            LogIt("load TaskIDs - begin");
            // A task-ID file name takes precedence over the JobTaskIds list. With neither one set,
            // the job is aborted.
            if (!string.IsNullOrWhiteSpace(Settings.JobTaskIdsFileName))
            {
                try
                {
                    if (File.Exists(Settings.JobTaskIdsFileName))
                    {
                        var reqIdFileLines = File.ReadAllLines(Settings.JobTaskIdsFileName);
                        // Blank lines are dropped, and every other line must parse as an int. A
                        // line such as "12a" makes int.Parse throw, which the catch below reports
                        // as "Failed to read Task IDs".
                        SpecificJobTaskIDs = new Queue<int>(reqIdFileLines.Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => int.Parse(l)));
                        // An existing file with no usable IDs aborts instead of finishing, so an
                        // empty input shows up as a failed run.
                        if (!SpecificJobTaskIDs.Any())
                        {
                            var failMessage = "Task ID file is empty";
                            AlysJobProcessorLogger.LogTaskIdsFileIssue(JobID, failMessage);
                            OnStatusChanged(failMessage);
                            OnFinished("Aborted", false, false);
                            return;
                        }
                    }
                    else
                    {
                        var failMessage = "Task ID file doesn't exist";
                        AlysJobProcessorLogger.LogTaskIdsFileIssue(JobID, failMessage);
                        OnStatusChanged(failMessage);
                        OnFinished("Aborted", false, false);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    var failMessage = "Failed to read Task IDs";
                    AlysJobProcessorLogger.LogTaskIdsFileIssue(JobID, failMessage);
                    OnStatusChanged(failMessage);
                    OnFinished("Aborted", false, false);
                    return;
                }
            }
            else if (Settings.JobTaskIds != null)
            {
                SpecificJobTaskIDs = new Queue<int>(Settings.JobTaskIds);
                if (!SpecificJobTaskIDs.Any())
                {
                    var failMessage = "Task ID list is empty";
                    OnStatusChanged(failMessage);
                    OnFinished("Aborted", false, false);
                    return;
                }
            }
            else
            {
                var ex = "The Task IDs file was not specified";
                AlysJobProcessorLogger.LogTaskIdsFileIssue(JobID, ex);
                OnStatusChanged(ex);
                OnFinished("Aborted", false, false);
                return;
            }
            LogIt("load TaskIDs - end");

            LogIt("set TaskType - begin");
            try
            {
                // Peek leaves the ID in the queue for the loop. Only this first ID decides the
                // task type for the whole run.
                int taskID = SpecificJobTaskIDs.Peek();
                this.TaskType = this.Services.GetTaskType(this.JobID, taskID);                
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                FailCantDoJob(e, "Determine TaskIDs Task Type");
                return;
            }
            LogIt("set TaskType - end");

            LogIt("ConfigureTaskProcessor - begin");
            this.OnStatusChanged("Configuring with Analysis Information...");
            try
            {
                // Only image analysis needs configuring from the job spec. Histogram tasks carry
                // their own setup, and any other type is thrown and reported as a configure
                // failure.
                if (this.TaskType.IsImageAnalysis)
                {
                    this.ConfigureImageAnalysisTaskProcessor();
                }
                else if (this.TaskType.IsHistogram)
                {
                    // The following configure step is not necessary for histogram aggregation.  has its own configuration data.
                }
                else
                {
                    throw GetUnexpectedTaskTypeEx();
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                FailCantDoJob(e, "Configure");
                return;
            }
            LogIt("ConfigureTaskProcessor - end");

            string workingOnWhat = WorkingOnWhat;
            this.OnProcessingStarted(workingOnWhat);
            // The estimate and the random pause picker are shared across all loop passes, so
            // progress and pauses build up over the whole run.
            TimeEstimate estimate = new TimeEstimate();
            Random sleepIntervalPicker = new Random();
            // The counters are reset so a second Process call starts its estimate and status
            // numbering fresh.
            OriginalTasksRemainingCount = null;
            JobTasksRequestedCount = 0;
            RemainingTaskCount = 0;

            LogIt("processing loop - begin");
            // KeepProcessing is checked once per pass. The other ways out are an empty queue or a
            // Break or Return from ProcessTaskCore.
            while (KeepProcessing)
            {
                JobTasksRequestedCount++;
                this.OnStatusChanged($"Requesting {JobTasksRequestedCount}{JobTasksRequestedCount.Suffix()} incomplete analysis task...");

                LogIt("dequeue next TaskID - begin");
                // The normal end of the run: every listed ID has been dequeued.
                if (!SpecificJobTaskIDs.Any())
                {
                    break; // break while
                }
                CurrentDequeuedTaskID = SpecificJobTaskIDs.Dequeue();
                LogIt("dequeue next TaskID - end");

                // Seems like we can generate deadlocks if there is a model update for a different task ID
                var mutexName = $"IcAlysJobProc-{JobID}-{CurrentDequeuedTaskID}";
                bool acquiredMutex;
                LogIt("before using new mutex " + mutexName);
                // A named mutex is shared with other processes opened under the same name.
                // Disposing it at the end of each pass, including on continue, break and return,
                // closes this handle.
                using (var mutex = new Mutex(false, mutexName))
                {
                    LogIt("inside using new mutex " + mutexName + " - begin");
                    try
                    {
                        LogIt("mutex.WaitOne(1000) " + mutexName + " - begin");
                        // Waits up to one second; false means another holder kept the task for
                        // that whole time.
                        acquiredMutex = mutex.WaitOne(1000);
                        LogIt("mutex.WaitOne(1000) " + mutexName + " - end");
                    }
                    catch (AbandonedMutexException e)
                    {
                        SnTrace.WriteLine(e.Message);
                        AlysJobProcessorLogger.LogOtherSafe($"JobProcessor.Process JobID={JobID} JobTaskID={CurrentDequeuedTaskID} jobProcessorID={Settings.JobProcessorID} caught a AbandonedMutexException.");
                        acquiredMutex = mutex.WaitOne(1000);
                        AlysJobProcessorLogger.LogOtherSafe($"WaitOne for JobID={JobID} JobTaskID={CurrentDequeuedTaskID} jobProcessorID={Settings.JobProcessorID} after AbandonedMutexException: acquired mutex={acquiredMutex}.");
                    }

                    if (!acquiredMutex)
                    {
                        LogIt("!acquiredMutex " + mutexName);
                        AlysJobProcessorLogger.LogOtherSafe($"JobProcessor.Process JobID={JobID} JobTaskID={CurrentDequeuedTaskID} jobProcessorID={Settings.JobProcessorID}: acquiredMutex={acquiredMutex} so bail (someone else has the task).");
                        // Skips this task ID; it isn't requeued, so this processor won't try it
                        // again during this run.
                        continue; // some other process has the mutex.
                    }

                    LogIt("ProcessTaskCore - begin");
                    // ProcessTaskCore runs while the mutex handle is held, so its whole fetch,
                    // process and save sequence for this ID happens inside the lock.
                    BreakContinueReturn returnStatus = ProcessTaskCore(estimate, sleepIntervalPicker);
                    LogIt("ProcessTaskCore - end");
                    LogIt("inside using new mutex " + mutexName + " - end");

                    if (returnStatus == BreakContinueReturn.Break)
                    {
                        break;
                    }
                    else if (returnStatus == BreakContinueReturn.Continue)
                    {
                        continue;
                    }
                    else if (returnStatus == BreakContinueReturn.Return)
                    {
                        // Return leaves Process without the summary and OnFinished below, because
                        // the failing path has already reported through FailCantDoJob or the
                        // device-activity event.
                        return;
                    }
                    else { throw new UnexpectedCaseException(returnStatus); }
                }  // End using (Mutex mutex = new Mutex(false, mutexName)) 
            } // End while (KeepProcessing)

            LogIt("processing loop - end (break or continue)");

            // Forces the estimate to 100% on a normal finish, whether the queue emptied, the
            // threshold was reached or processing was stopped.
            estimate.Update(new FloatPercentage(100.0f));
            this.OnEstimateChanged(estimate.EstimateString);
            // For example, three IDs handled and then an empty queue gives JobTasksRequestedCount
            // 4, so the text reads "3 task(s) completed".
            this.OnStatusChanged($"{JobTasksRequestedCount - 1} task(s) completed at {DateTime.Now.ToString("g")}");
            var raiseWarning = false;
            var workingOnWhat1 = WorkingOnWhat;
            this.OnFinished("Finished " + workingOnWhat1, true, !raiseWarning);

            LogIt("JobProcessor.Process end");
        }

        /// <summary>
        /// Tells Process what to do after one task: Break ends the loop and finishes normally,
        /// Continue moves to the next ID, and Return exits without finishing.
        /// </summary>
        private enum BreakContinueReturn
        {
            Break,
            Continue,
            Return
        }

        /// <summary>
        /// Handles the dequeued ID in order: fetch its spec, create the task, check device status
        /// and the stop threshold, update the estimate, process or fail it, save the result,
        /// dispose it, then pause. A failure to fetch or create returns Return. A null spec skips
        /// the ID.
        /// </summary>
        private BreakContinueReturn ProcessTaskCore(TimeEstimate estimate, Random sleepIntervalPicker)
        {
            LogIt($"{DateTime.Now} ProcessTaskCore JobID={JobID} CurrentDequeuedTaskID.Value={CurrentDequeuedTaskID.Value} JobProcessorIdLogStr={JobProcessorIdLogStr} pid={System.Diagnostics.Process.GetCurrentProcess().Id} begin");
            LogIt("get task spec - begin");
            JobTaskSpec taskSpec = null;
            HistogramTaskSpec histogramSpec = null;
            try
            {
                if (TaskType.IsImageAnalysis)
                {
                    // Reading the spec is retried once on a ChangeConflictException. A second
                    // failure is wrapped and caught below as a catastrophic "Get Specific Task"
                    // failure.
                    taskSpec = ExposedForTest.GetTaskSpec_RetryChangeConflictException(
                        () => GetTaskSpec(CurrentDequeuedTaskID.Value),
                        JobID,
                        JobProcessorIdLogStr
                    );
                }
                else if (TaskType.IsHistogram)
                {
                    histogramSpec = ExposedForTest.GetHistogramTaskSpec_RetryChangeConflictException(
                        () => Services.GetHistogramTask(JobID, CurrentDequeuedTaskID.Value),
                        JobID,
                        JobProcessorIdLogStr
                    );
                }
                else
                {
                    throw GetUnexpectedTaskTypeEx();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                FailCantDoJob(ex, "Get Specific Task");
                return BreakContinueReturn.Return;
            }
            LogIt("get task spec - end (before possible BreakContinueReturn.Continue)");

            // A null spec means the services had no usable task for this ID, so it is skipped
            // without failing the job.
            if ((TaskType.IsImageAnalysis && taskSpec == null) || (TaskType.IsHistogram && histogramSpec == null))
            {
                // message already sent by GetTaskSpec
                return BreakContinueReturn.Continue; // continue while
            }
            LogIt("get task spec - end (after possible BreakContinueReturn.Continue)");

            LogIt("create task - begin");
            JobTask imageAnalysisTask = null;
            HistogramTask histogramTask = null;
            System.Threading.Tasks.Task timedOutProcessingTask = null;
            try
            {
                if (TaskType.IsImageAnalysis)
                {
                    imageAnalysisTask = CreateNextTask(taskSpec);
                }
                else if (TaskType.IsHistogram)
                {
                    histogramTask = new HistogramTask(histogramSpec);
                }
                else
                {
                    throw GetUnexpectedTaskTypeEx();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                FailCantDoJob(ex, "Create Task");
                return BreakContinueReturn.Return;
            }
            LogIt("create task - end");

            LogIt("update tasks remaining status - begin");
            DeviceActivity deviceActivity;
            if (TaskType.IsImageAnalysis)
            {
                deviceActivity = taskSpec.DeviceStatusActivity;
            }
            else if (TaskType.IsHistogram)
            {
                deviceActivity = histogramSpec.DeviceActivity;
            }
            else
            {
                throw GetUnexpectedTaskTypeEx();
            }
            var processabilityCode = deviceActivity.JobProcessability;
            var considersDeviceStatusBeforeProcessing = Services.GetSessionType().ConsidersDeviceStatusBeforeProcessing;
            // Device status is only consulted when the session type asks for it. A code that can't
            // continue ends the run through the device-activity event rather than failing the
            // task.
            if (considersDeviceStatusBeforeProcessing && !processabilityCode.AbleToContinue())
            {
                OnDeviceActivityPreventsContinuation(deviceActivity);
                return BreakContinueReturn.Return;
            }

            if (TaskType.IsImageAnalysis)
            {
                RemainingTaskCount = taskSpec.RemainingJobTaskCount;
            }
            else if (TaskType.IsHistogram)
            {
                RemainingTaskCount = histogramSpec.RemainingJobTaskCount;
            }
            else
            {
                throw GetUnexpectedTaskTypeEx();
            }

            // Stops before processing when few tasks remain. With a threshold of 5, a remaining
            // count of 4 gives 4 + 1 = 5 <= 5 and returns Break, while a count of 5 gives 6 and
            // carries on. A Break here skips this task without saving a result.
            if (Settings.RemainingTaskCountStopThreshold != null)
            {
                if ((RemainingTaskCount + 1) <= Settings.RemainingTaskCountStopThreshold.Value)
                {
                    this.OnLessThanOrEqualRemainingTaskCountStopThreshold(new EventArgs());
                    return BreakContinueReturn.Break;
                }
            }
            // Raised on every pass that doesn't stop, so listeners get a fresh signal for each
            // task.
            this.OnGreaterThanRemainingTaskCountStopThreshold(new EventArgs());

            // The first task's remaining count becomes the baseline for every later percentage.
            if (OriginalTasksRemainingCount == null)
            {
                OriginalTasksRemainingCount = RemainingTaskCount;
            }
            // A zero baseline would divide by zero, so in that case no estimate is made.
            if (OriginalTasksRemainingCount.Value > 0)
            {
                try
                {
                    // Progress is measured against the baseline: with 20 remaining at first and 15
                    // now, the result is (20 - 15) / 20 * 100 = 25%.
                    var elapsedPercentage = new FloatPercentage((OriginalTasksRemainingCount.Value - RemainingTaskCount) / (float)OriginalTasksRemainingCount * 100.0f);
                    estimate.Update(elapsedPercentage);
                    this.OnEstimateChanged(estimate.EstimateString);
                }
                catch (Exception ex)
                {
                    // A failure in the estimate only replaces the estimate text with "...";
                    // processing goes on.
                    SnTrace.WriteLine(ex);
                    this.OnEstimateChanged("...");
                }
            }

            LogIt("update tasks remaining status - end");

            ScanVesselImageStackIdentifier taskIdentifier;
            if (TaskType.IsImageAnalysis)
            {
                taskIdentifier = imageAnalysisTask.Identifier;
            }
            else if (TaskType.IsHistogram)
            {
                // Histogram tasks have no vessel, well or site of their own, so the identifier
                // uses vessel 1, zero well and site, and the scan time. Histogram tasks from the
                // same scan time therefore share one count in the bag.
                Swell swell = new Swell(0, 0);
                SwellSite swellSite = new SwellSite(0);
                taskIdentifier = new ScanVesselImageStackIdentifier(
                    1, // vessel ID is 1 for histogram processing
                    histogramSpec.ScanDateTime,
                    swell,
                    swellSite
                );
            }
            else
            {
                throw GetUnexpectedTaskTypeEx();
            }
            TaskIdentifierBag.Add(taskIdentifier);
            // Once an identifier has been met more than the limit allows, it is failed instead of
            // processed. For example, with a limit of 2 the third sighting gives 3 > 2 and takes
            // the else branch.
            if (TaskIdentifierBag.GetCount(taskIdentifier) <= Settings.TaskSeenCountLimit)
            {
                this.OnStandardProcessStatusChanged("Processing");

                // DO THIS PROCESSING in another thread so we can timeout if it goes longer than some specified limit
                // Process the listed portion
                var watch = System.Diagnostics.Stopwatch.StartNew();
                if (TaskType.IsImageAnalysis)
                {
                    var maxPixelCount = Spec.TaskDurationEstimatorSpec.ImageSize.PixelCount;

                    // The duration estimates come from the job's processing model and supply both
                    // the longest time to wait for the task and the sleep between status updates.
                    Processing.TaskDurationEstimation.TaskDurationEstimates predictedDuration = new Processing.TaskDurationEstimation.TaskDurationEstimates(GetProcessingModel(TaskType));

                    LogIt("process: image analysis: async - begin");
                    var timeStarted = DateTime.Now;
                    LogIt("JobProcessor.ProcessTaskCore Task.Factory.StartNew begin");
                    // Runs the analysis on a background task so this thread can poll it, time it
                    // out and respond to KeepProcessing.
                    var imageProcessingTask = System.Threading.Tasks.Task.Factory.StartNew(() => ProcessTask(imageAnalysisTask));
                    LogIt("JobProcessor.ProcessTaskCore Task.Factory.StartNew end");
                    // The loop polls until the task completes. With ForceTaskTimeout set, it keeps
                    // polling after completion until the maximum wait passes or processing is
                    // stopped.
                    while (!imageProcessingTask.IsCompleted || Settings.ForceTaskTimeout)
                    {
                        LogIt("JobProcessor.ProcessTaskCore top of the status/sleep loop");
                        // Checked before the sleep, so a task running past the maximum wait is
                        // marked Timeout on the first poll after that point.
                        if (DateTime.Now - timeStarted > TimeSpan.FromMilliseconds(predictedDuration.TaskProcessorWaitLoopMaxWait_ms))
                        {
                            LogIt("JobProcessor.ProcessTaskCore exceeded TaskProcessorWaitLoopMaxWait_ms begin");
                            this.OnEstimateChanged("");
                            AlysJobProcessorLogger.LogTaskTimeoutSafe(Spec.JobID, taskSpec.Identifier, predictedDuration.TaskProcessorWaitLoopMaxWait_ms, CurrentDequeuedTaskID, JobProcessorIdLogStr);
                            // FailTask replaces the task's result with a new one carrying the
                            // Timeout status, and that result is what gets saved.
                            FailTask(imageAnalysisTask, histogramTask, JobTaskStatusTypeCode.Timeout.ToJobTaskStatus());
                            // Keeps the abandoned background task so the finally block below can
                            // defer disposal until it actually ends.
                            timedOutProcessingTask = imageProcessingTask;
                            LogIt("JobProcessor.ProcessTaskCore exceeded TaskProcessorWaitLoopMaxWait_ms end");
                            break;
                        }
                        if (KeepProcessing == false)
                        {
                            LogIt("JobProcessor.ProcessTaskCore !KeepProcessing so break out of status/sleep loop");
                            // Returns at once, without saving, failing or disposing this task, and
                            // the caller then stops the loop.
                            return BreakContinueReturn.Break;
                        }
                        LogIt(nameof(JobProcessor) + "." + nameof(ProcessTaskCore) + " sleep " + predictedDuration.TaskProcessorWaitLoopSleep_ms + "ms begin");
                        Thread.Sleep(predictedDuration.TaskProcessorWaitLoopSleep_ms);
                        LogIt(nameof(JobProcessor) + "." + nameof(ProcessTaskCore) + " sleep " + predictedDuration.TaskProcessorWaitLoopSleep_ms + "ms end");
                        var status = $"Processing ({(DateTime.Now - timeStarted).ToFriendlyString()} elapsed)";
                        this.OnStandardProcessStatusChanged(status);
                    }
                    LogIt("JobProcessor.ProcessTaskCore at end of status/sleep loop");
                    LogIt("process: image analysis: async - end");

                    // A fault in the background work comes out as its AggregateException and is
                    // thrown to the caller, since nothing in this method catches it.
                    if (imageProcessingTask.Exception != null)
                    {
                        throw imageProcessingTask.Exception;
                    }

                    watch.Stop();
                    // Attaches elapsed wall-clock time and machine data to the result before it is
                    // saved.
                    imageAnalysisTask.Result.Stats = GetJobTaskStats(watch);
                }
                else if (TaskType.IsHistogram)
                {
                    LogIt("process: histogram - begin");
                    // Histogram work runs on this thread, with no timeout. It can only be
                    // interrupted through IsCanceled, which KeepProcessing sets.
                    HistogramTaskProcessor.Process(histogramTask, User.ID, Settings.JobProcessorID);
                    watch.Stop();
                    histogramTask.Result.Stats = GetJobTaskStats(watch);
                    LogIt("process: histogram - end");
                }
                else 
                {
                    LogIt("process: unexpected TaskType");
                    throw GetUnexpectedTaskTypeEx();
                }
                OnStandardProcessStatusChanged("Saving");
            }
            else
            {
                LogIt("FailTask for FailedTaskSeenLimitTaskStatus - begin");
                FailTask(imageAnalysisTask, histogramTask, JobTaskStatusTypeCode.FailedTaskSeenLimit.ToJobTaskStatus());
                OnStandardProcessStatusChanged("Saving conceded");
                LogIt("FailTask for FailedTaskSeenLimitTaskStatus - end");
            }

            // A stop requested during processing leaves the computed result unsaved.
            if (!KeepProcessing)
            {
                LogIt("!KeepProcessing: BreakContinueReturn.Break");
                return BreakContinueReturn.Break; // break while
            }

            LogIt("save results - begin");
            // Times the save and the model update so the duration can be recorded against this
            // task.
            var watchSaveResultAndUpdateDurationModel = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                LogIt("save results: try - begin");

                SaveTaskResult(imageAnalysisTask, histogramTask);
                LogIt("save results: try - end");
                // Attempt number 1 marks a save that succeeded on the first try. The duration
                // update swallows its own failures.
                SaveTaskResultDurationAndUpdateProcessingModelSafe(watchSaveResultAndUpdateDurationModel, 1);
            }
            catch (SnSqlCeLockTimeoutException lockException)
            {
                LogIt("save results: SnSqlCeLockTimeoutException - begin");
                SnTrace.WriteLine(lockException);

                var identifier = GetBestIdentifier(imageAnalysisTask, histogramTask);
                var message = AlysJobProcessorLogger.LogSkipSafe(JobID, identifier, lockException, JobProcessorIdLogStr);
                this.OnLogSkippedTask(message.ToString());

                // Don't retry because the transaction failed which may or may not (probably not) affect the use of the database..
                LogIt("save results: SnSqlCeLockTimeoutException - end");
            }
            catch (Exception exception)
            {
                LogIt("save results: Exception - begin");
                SnTrace.WriteLine(exception);
                try
                {
                    LogIt("save results: Exception: try - begin");
                    LogIt($"{DateTime.Now} ProcessTaskCore JobID={JobID} CurrentDequeuedTaskID.Value={CurrentDequeuedTaskID.Value} JobProcessorIdLogStr={JobProcessorIdLogStr} pid={System.Diagnostics.Process.GetCurrentProcess().Id} save results: Exception: try - begin");

                    // Sleep so we don't immediately fetch the same task again
                    Thread.Sleep(1000);

                    // For image analysis, this call flips the images again. That works because
                    // SaveTaskResults flipped them back when the first attempt failed.
                    SaveTaskResult(imageAnalysisTask, histogramTask);

                    LogIt("save results: Exception: try - end");
                    // this is a retry because the first attempt failed, but don't do another full retry because we may have not had enough info in the first retry attempt.
                    SaveTaskResultDurationAndUpdateProcessingModelSafe(watchSaveResultAndUpdateDurationModel, 2);

                    LogIt($"{DateTime.Now} ProcessTaskCore JobID={JobID} CurrentDequeuedTaskID.Value={CurrentDequeuedTaskID.Value} JobProcessorIdLogStr={JobProcessorIdLogStr} pid={System.Diagnostics.Process.GetCurrentProcess().Id} save results: Exception: try - end");
                }
                catch (Exception ex2)
                {
                    LogIt("save results: Exception: try: Exception - begin");
                    var ex = ex2;
                    if (TaskType.IsImageAnalysis)
                    {
                        AlysJobProcessorLogger.LogCrashSafeImageAnalysis(ex, JobID, imageAnalysisTask.Identifier, CurrentDequeuedTaskID, JobProcessorIdLogStr, watchSaveResultAndUpdateDurationModel.Elapsed);
                    }
                    else if (this.TaskType.IsHistogram)
                    {
                        AlysJobProcessorLogger.LogCrashSafeHistogramAggregation(ex, JobID, histogramTask.ScanDateTime, CurrentDequeuedTaskID, JobProcessorIdLogStr, watchSaveResultAndUpdateDurationModel.Elapsed);
                    }
                    else
                    {
                        throw GetUnexpectedTaskTypeEx();
                    }

                    try
                    {
                        // After both saves fail, the result is replaced with a
                        // FailedSaveTaskResult status, and a third save of just that status is
                        // attempted.
                        FailTask(imageAnalysisTask, histogramTask, JobTaskStatusTypeCode.FailedSaveTaskResult.ToJobTaskStatus());
                        this.OnStandardProcessStatusChanged("Saving save error");
                        SaveTaskResult(imageAnalysisTask, histogramTask);
                    }
                    catch (System.Exception ex3)
                    {
                        // If even the failure status can't be saved, only logging remains. The
                        // exception logged is the one from the retry, not this one.
                        SnTrace.WriteLine(ex3);

                        if (TaskType.IsImageAnalysis)
                        {
                            AlysJobProcessorLogger.LogCrashSafe($"JobID={JobID} TaskID={CurrentDequeuedTaskID} ProcessorID ={JobProcessorIdLogStr}: Error occurred while saving failed (image analysis) task result. Details to follow in next log entry.");
                            AlysJobProcessorLogger.LogCrashSafeImageAnalysis(ex, JobID, imageAnalysisTask.Identifier, CurrentDequeuedTaskID, JobProcessorIdLogStr, watchSaveResultAndUpdateDurationModel.Elapsed);
                        }
                        else if (TaskType.IsHistogram)
                        {
                            AlysJobProcessorLogger.LogCrashSafe($"JobID={JobID} TaskID={CurrentDequeuedTaskID} ProcessorID={JobProcessorIdLogStr}: Error occurred while saving failed (histogram agregation) task result. Details to follow in next log entry.");
                            AlysJobProcessorLogger.LogCrashSafeHistogramAggregation(ex, JobID, histogramTask.ScanDateTime, CurrentDequeuedTaskID, JobProcessorIdLogStr, watchSaveResultAndUpdateDurationModel.Elapsed);
                        }
                        else
                        {
                            throw GetUnexpectedTaskTypeEx();
                        }
                    }

                    var identifier = GetBestIdentifier(imageAnalysisTask, histogramTask);
                    // Subscribers hear of the failed save whether or not the failure status was
                    // stored.
                    this.OnSaveTaskResultFailed(ex, identifier);
                    LogIt("save results: Exception: try: Exception - end");
                }
                LogIt("save results: Exception - end");
            }
            finally
            {
                LogIt("save results: finally - begin");
                // Runs after every save outcome, so the image-analysis task and its result are
                // always released once the save has been tried.
                if (TaskType.IsImageAnalysis)
                {
                    if (timedOutProcessingTask != null)
                    {
                        var abandonedTask = imageAnalysisTask;
                        // A timed-out background task may still be using the task, so disposal
                        // waits until that task ends. The local copy captures the task for the
                        // continuation.
                        timedOutProcessingTask.ContinueWith(t => { abandonedTask.Result?.Dispose(); abandonedTask.Dispose(); });
                    }
                    else
                    {
                        if (imageAnalysisTask.Result != null)
                        {
                            imageAnalysisTask.Result.Dispose();
                        }
                        imageAnalysisTask?.Dispose();
                    }
                }
                else if (TaskType.IsHistogram)
                {
                    // Histogram tasks hold nothing that needs disposing here.
                    ;
                }
                else
                {
                    throw GetUnexpectedTaskTypeEx();
                }
                LogIt("save results: finally - end");
            }
            LogIt("save results - end");

            this.OnStatusChanged("Awaiting turn to get next task ...");
            // Pauses get longer when the device asks for a delay or fewer than 16 tasks remain,
            // which spreads competing processors out near the end of a job.
            var useDeviceStatusDelay = considersDeviceStatusBeforeProcessing && (processabilityCode == JobProcessabilityCode.Delay);
            var fewTasksRemaining = RemainingTaskCount < 16;
            const int minimalSleep_ms = 5;
            const int fastestSleep_ms = 500;
            const int slowestSleep_ms = 1500;
            var ms = minimalSleep_ms;
            if (useDeviceStatusDelay || fewTasksRemaining)
            {
                // Random.Next excludes its upper bound, so the pause lies between 500 and 1499 ms.
                // Otherwise it stays at 5 ms.
                ms = sleepIntervalPicker.Next(fastestSleep_ms, slowestSleep_ms);
            }
            if (ms > minimalSleep_ms)
            {
                OnStandardProcessStatusChanged("Sharing...");
            }
            Thread.Sleep(ms);
            LogIt($"{DateTime.Now} ProcessTaskCore JobID={JobID} CurrentDequeuedTaskID.Value={CurrentDequeuedTaskID.Value} JobProcessorIdLogStr={JobProcessorIdLogStr} pid={System.Diagnostics.Process.GetCurrentProcess().Id} end");
            return BreakContinueReturn.Continue;
        }

        /// <summary>
        /// Records the save duration with the services and updates the processing model, logging
        /// rather than throwing on failure. taskID falls back to 0 when no ID has been dequeued.
        /// </summary>
        private void SaveTaskResultDurationAndUpdateProcessingModelSafe(System.Diagnostics.Stopwatch watch, int attemptCount)
        {
            var taskID = CurrentDequeuedTaskID ?? 0;
            var procID = JobProcessorIdLogStr;
            try
            {
                // The value sent is the total elapsed seconds; for example, 1500 ms gives 1.5.
                var elapsedMilliseconds_sec = Convert.ToSingle(watch.Elapsed.TotalSeconds);
                Services.SaveTaskResultDurationAndUpdateProcessingModel(JobID, taskID, elapsedMilliseconds_sec, attemptCount);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex.GetFullReport());
                AlysJobProcessorLogger.LogSaveTaskResultDurationSafe(ex, JobID, taskID, procID, attemptCount);
            }
        }

        /// <summary>
        /// Builds the task's stats from the stopwatch, listeners' count of concurrent processors,
        /// the peak memory from services, the machine, the user and the processor ID.
        /// </summary>
        private JobTaskStats GetJobTaskStats(System.Diagnostics.Stopwatch watch)
        {
            var concurrentCountArgs = new ConcurrentProcessorCountArgs();
            // Listeners may raise the count. A count of 0 or 1, or one left unset, is stored as 1.
            this.OnRefineConcurrentProcessorCount(concurrentCountArgs);
            var state = new JobTaskStatsState();
            if (concurrentCountArgs.Count > 1)
            {
                state.ConcurrentProcessorCount = concurrentCountArgs.Count;
            }
            else
            {
                state.ConcurrentProcessorCount = 1;
            }
            state.MemoryUsage_MB = this.Services.GetPeakMemoryUsage_MB();

            //Used wall clock time to better account for multi-process time overheads and network costs (which are unfortunately most realistic)
            state.ProcessingDuration_sec = Convert.ToSingle(watch.ElapsedMilliseconds * 0.001);

            state.ProcessingMachineName = Environment.MachineName;
            state.ProcessingUserID = User.ID;
            state.JobProcessorID = Settings.JobProcessorID;
            return new JobTaskStats(state);
        }

        /// <summary>
        /// Gives the job description used in the start and finish reports, e.g. "Job ID 42 [Plate
        /// A]", or "Job ID 42" when the name is blank.
        /// </summary>
        private string WorkingOnWhat
        {
            get
            {
                if (this.Spec == null)
                {
                    return "null spec";
                }

                var result = $"Job ID {this.Spec.JobID}";
                if (!string.IsNullOrWhiteSpace(this.Spec.JobName))
                {
                    result += ($" [{this.Spec.JobName}]");
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the identifier used in skip and save-failure reports. For histograms it rebuilds
        /// the same vessel-1 identifier that ProcessTaskCore adds to the bag.
        /// </summary>
        private ScanVesselImageStackIdentifier GetBestIdentifier(JobTask imageAnalysisTask, HistogramTask histogramTask)
        {
            if (TaskType.IsImageAnalysis)
            {
                return imageAnalysisTask.Identifier;
            }
            else if (TaskType.IsHistogram)
            {
                Swell swell = new Swell(0, 0);
                SwellSite swellSite = new SwellSite(0);
                return new ScanVesselImageStackIdentifier(
                    1, // vessel ID is 1 for histogram processing
                    histogramTask.ScanDateTime,
                    swell,
                    swellSite
                );
            }
            else
            {
                throw GetUnexpectedTaskTypeEx();
            }
        }

        /// <summary>
        /// For image analysis the old result is discarded and a fresh one created before the status
        /// is set, while histogram tasks only have the status on their existing result overwritten.
        /// </summary>
        private void FailTask(JobTask imageAnalysisTask, HistogramTask histogramTask, JobTaskStatus s)
        {
            if (TaskType.IsImageAnalysis)
            {
                imageAnalysisTask.Result = imageAnalysisTask.CreateNewTaskResult();
                imageAnalysisTask.Result.Status = s;
            }
            else if (TaskType.IsHistogram)
            {
                histogramTask.Result.Status = s;
            }
            else
            {
                throw GetUnexpectedTaskTypeEx();
            }
        }

        /// <summary>
        /// Sends the task to the save that matches TaskType. Image-analysis tasks go through
        /// SaveTaskResults, which flips the images first.
        /// </summary>
        private void SaveTaskResult(JobTask imageAnalysisTask, HistogramTask histogramTask)
        { 
            if (TaskType.IsImageAnalysis)
            {
                SaveTaskResults(imageAnalysisTask);
            }
            else if (TaskType.IsHistogram)
            {
                Services.SaveHistogramTaskResult(histogramTask);
            }
            else
            {
                throw GetUnexpectedTaskTypeEx();
            }
        }

        /// <summary>
        /// Reports a job-level failure as a status line, the cant-do-job event and a crash log. If
        /// the event handlers throw, the failure is reported once more through the fallback event
        /// so it still reaches subscribers.
        /// </summary>
        private void FailCantDoJob(Exception ex, string activity)
        {
            this.OnStandardProcessStatusChanged($"Catastrophic failure [{activity}].");
            try
            {
                this.OnCantDoJob(ex);
                AlysJobProcessorLogger.LogCrashSafe(ex, JobID, JobProcessorIdLogStr);
            }
            catch (Exception crazy)
            {
                SnTrace.WriteLine(crazy);
                this.OnFailCantDoJobFailed(ex);
                AlysJobProcessorLogger.LogCrashSafe(ex, JobID, JobProcessorIdLogStr);
            }
        }

        /// <summary>
        /// Builds status text as count, suffix and "task (N remaining - M in my list):
        /// activity...". The list part is left out when the queue is null or empty.
        /// </summary>
        protected void OnStandardProcessStatusChanged(string activity)
        {
            string extra = null;
            if (SpecificJobTaskIDs != null)
            {
                if (SpecificJobTaskIDs.Any())
                {
                    extra = $" - {SpecificJobTaskIDs.Count} in my list";
                }
            }
            var status = $"{JobTasksRequestedCount}{JobTasksRequestedCount.Suffix()} task ({RemainingTaskCount} remaining{extra}): {activity}...";
            this.OnStatusChanged(status);
        }

        protected JobWideSpec LoadJobWideSpec()
        {
            return this.Services.GetJobWideSpec(this.JobID);
        }

        /// <summary>
        /// Turns the job-wide spec and the thread and sleep settings into the task processor's
        /// configuration. Process calls it only for image-analysis runs, after Spec is loaded.
        /// </summary>
        protected void ConfigureImageAnalysisTaskProcessor()
        {
            var config = Spec.ToTaskProcessorConfig(Settings.EngineThreadCounts, Settings.SleepAfterImageLoadException_ms);
            ImageAnalysisTaskProcessor.Configure(config);
        }

        /// <summary>
        /// Asks the services for the task and passes CreateTaskSpec as the callback that builds the
        /// spec from the loaded state.
        /// </summary>
        protected virtual JobTaskSpec GetTaskSpec(int jobTaskID)
        {
            return this.Services.GetTaskByTaskID(
                Spec.JobID,
                jobTaskID,
                CreateTaskSpec);
        }

        private IProcessingModel GetProcessingModel(AlysJobTaskType taskType)
        {
            return this.Services.GetProcessingModel(Spec.JobID, taskType);
        }

        /// <summary>
        /// Builds a task spec through the job type's factory, adding the parent job ID from the
        /// job-wide spec.
        /// </summary>
        protected JobTaskSpec CreateTaskSpec(
            IScanVesselImageFactory sviFactory,
            IJobImageFactory jiFactory,
            ImageAnalysisJobTaskSpecState state,
            bool rejectInjectedImages
        )
        {
            return JobType.Factory.CreateTaskSpec(
                sviFactory,
                jiFactory,
                state,
                rejectInjectedImages,
                Spec.ParentJobID
                );
        }

        /// <summary>
        /// Combines the task spec with the job's vessel and processing definition to get a runnable
        /// task.
        /// </summary>
        protected virtual JobTask CreateNextTask(JobTaskSpec taskSpec)
        {
            return taskSpec.GetProcessingTask(Spec.Vessel, Spec.ProcDef);
        }

        protected virtual ScanOpticsConfig GetScanOpticsConfig(int vesselId)
        {
            return this.Services.GetScanOpticsConfig(vesselId);
        }

        /// <summary>
        /// Runs on the background task started in ProcessTaskCore. The optics config is fetched for
        /// the vessel in the task's identifier.
        /// </summary>
        protected void ProcessTask(JobTask task)
        {
            ImageAnalysisTaskProcessor.Process(
                task,
                new JobImageTagsSpec(JobID),
                GetScanOpticsConfig(task.Identifier.VesselID)
            );
        }

        /// <summary>
        /// Flips every channel result's labels, background, masks and pre-processed images
        /// vertically, skipping any that are null. Flipping twice restores the original
        /// orientation.
        /// </summary>
        protected virtual void FlipImages(JobTask task)
        {
            foreach (var res in task.Result.ChannelTaskResults.All)
            {
                res?.Labels?.FlipVertical();
                res?.Background?.FlipVertical();
                res?.MaskImages?.FlipVertical();
                res?.PreProcessedImages?.FlipVertical();
            }
        }

        /// <summary>
        /// The images are flipped for the save and flipped back if the save throws. This keeps the
        /// task in its original orientation, so the retry in ProcessTaskCore, which flips again,
        /// sends the same images.
        /// </summary>
        protected void SaveTaskResults(JobTask task)
        {
            FlipImages(task);
            try
            {
                this.Services.SaveTaskResult(Spec.JobID, task);
            }
            catch
            {
                FlipImages(task);
                throw;
            }
        }

        private UnexpectedCaseException GetUnexpectedTaskTypeEx()
        {
            return new UnexpectedCaseException("TaskType is neither ImageAnalysis nor Histogram");
        }

        private void LogIt(string val)
        {
        }

        #region exposed for test 

        public static class ExposedForTest
        {
            /// <summary>
            /// Runs the getter once and retries it a single time only after a
            /// ChangeConflictException. Any other first failure propagates unchanged. If the retry
            /// also fails, both exceptions are thrown together as an ExceptionPairException.
            /// </summary>
            public static JobTaskSpec GetTaskSpec_RetryChangeConflictException(Func<JobTaskSpec> getter, int jobID, string processorID)
            {
                try
                {
                    return getter();
                }
                catch (ChangeConflictException could_be_sql_server_lock_exception)
                {
                    SnTrace.WriteLine(could_be_sql_server_lock_exception);
                    AlysJobProcessorLogger.LogCrashSafe($"JobProcessor.GetTaskSpec_RetryChangeConflictException caught ChangeConflictException for JobID={jobID} processorID={processorID}. Single retry next ...");
                    try
                    {
                        return getter();
                    }
                    catch (Exception single_last_chance_to_avoid_bogging_down_the_processor_in_sql_server_lock_restarts)
                    {
                        SnTrace.Write("!!!TOTALLY UNEXPECTED!!! Exception after retyring ChangeConflictException: ");
                        SnTrace.WriteLine(could_be_sql_server_lock_exception);
                        throw new ExceptionPairException(could_be_sql_server_lock_exception, single_last_chance_to_avoid_bogging_down_the_processor_in_sql_server_lock_restarts);
                    }
                }
            }

            /// <summary>
            /// Same single-retry rule as the image-analysis version, applied to histogram task
            /// specs.
            /// </summary>
            public static HistogramTaskSpec GetHistogramTaskSpec_RetryChangeConflictException(Func<HistogramTaskSpec> getter, int jobID, string processorID)
            {
                try
                {
                    return getter();
                }
                catch (ChangeConflictException could_be_sql_server_lock_exception)
                {
                    SnTrace.WriteLine(could_be_sql_server_lock_exception);
                    AlysJobProcessorLogger.LogCrashSafe($"JobProcessor.GetHistogramTaskSpec_RetryChangeConflictException caught ChangeConflictException for JobID={jobID} processorID={processorID}. Single retry next ...");
                    try
                    {
                        return getter();
                    }
                    catch (Exception single_last_chance_to_avoid_bogging_down_the_processor_in_sql_server_lock_restarts)
                    {
                        SnTrace.Write("!!!TOTALLY UNEXPECTED!!! Exception after retyring ChangeConflictException: ");
                        SnTrace.WriteLine(could_be_sql_server_lock_exception);
                        throw new ExceptionPairException(could_be_sql_server_lock_exception, single_last_chance_to_avoid_bogging_down_the_processor_in_sql_server_lock_restarts);
                    }
                }
            }
        }

        #endregion exposed for test 
    }
}
