/*
 * Runs pending analysis jobs on a background thread that loops: refresh the priority queue, try to
 * launch work, then wait until a task completes, Stop signals or the launch delay elapses. Jobs
 * and their task groups run one at a time, and the next group or job starts only once the pool
 * reports no tasks. Within the current group, tasks launch into the pool as memory, processor
 * count and spacing allow. Spacing and single-thread mode follow each task's processing model. The
 * current job and group are shared with pool callbacks and MarkJobDeleted under one lock, and
 * notifications are posted to the captured SynchronizationContext.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    using System;
    using System.Threading;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
    using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Eventing;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.Logging;
    using Solletra.OSes;

    public class AlysTaskProcessingEngine
    {
        private bool _singleThreadArchiveAnalysis = false;
        /// <summary>
        /// True until a valid processing model has been seen, and always true when archive analysis
        /// is set to single-threaded; NextTaskExceedsProcessorLimit then treats one running task as
        /// the limit.
        /// </summary>
        private bool SingleThreadMode => _singleThreadArchiveAnalysis || !_processModelInitialized;
        private readonly IAlysTaskProcessingEngineServices _services;
        private readonly AlysJobTaskPriorityQueue _queue;
        private readonly AlysJobProcessingPool _pool;
        private readonly ILogger _logger;
        private bool _processModelInitialized = false;

        public AlysTaskProcessingEngine(IAlysTaskProcessingEngineServices services, ILoggerFactory logFactory,
            bool aSingleThreadArchiveAnalysis) :
            this(services, 
            new AlysJobTaskPriorityQueue(services.GetAlysJobTaskPriorityQueueServices(), logFactory), 
            new AlysJobProcessingPool(services.GetAlysJobProcessingPoolServices(), logFactory),
            logFactory,
            aSingleThreadArchiveAnalysis)
        {
        }

        /// <summary>
        /// Set by each task completion and by Stop to cut the loop's wait short; being auto-reset,
        /// one Set releases one wait.
        /// </summary>
        private readonly AutoResetEvent _taskCompleteEvent = new AutoResetEvent(false);
        /// <summary>
        /// Captured on the constructing thread and used for Post with no null check, so the engine
        /// must be constructed where SynchronizationContext.Current is set.
        /// </summary>
        private readonly SynchronizationContext _mainThreadDispatch = SynchronizationContext.Current;
        /// <summary>
        /// Guards _currentJob and _currentTaskGroup across the background loop, pool event handlers
        /// and MarkJobDeleted; the nested Start methods re-enter it on the same thread, which
        /// Monitor locks allow.
        /// </summary>
        private readonly object _currentJobAndTaskGroupLock = new object();
        private AlysJobTaskPriorityQueue.QueuedAlysJob _currentJob;
        private AlysJobTaskPriorityQueue.QueuedAlysTaskGroup _currentTaskGroup;
        /// <summary>
        /// Computed once when the thread starts, as 70% of total physical memory in MB.
        /// </summary>
        private ulong _targetMemoryConsumptionMB;
        private const long BaselineAppMemoryUsageInMB = 500;
        private const float MemoryConsumptionPercentage = 0.7f;
        private bool _isRunning;
        /// <summary>
        /// Loop wait and launch spacing used while no valid processing model is known: 15 seconds.
        /// </summary>
        private const double DefaultMSecsBetweenJobs = 15000;
        private double _betweenTaskLaunchDelayMSecs = DefaultMSecsBetweenJobs;
        private Thread _backgroundThread;
        /// <summary>
        /// Cap on a model's duration before it is divided across processors: 120 seconds.
        /// </summary>
        private const double _maxMSecTime = 120000;
        private const int MaxJobProcessorId = 999;
        private int _nextJobProcessorId = 0;

        public AlysTaskProcessingEngine(IAlysTaskProcessingEngineServices services, 
            AlysJobTaskPriorityQueue queue, AlysJobProcessingPool pool, ILoggerFactory logFactory, 
            bool singleThreadArchiveAnalysis)
        {
            SnAssert.NotNull(services, queue, pool);
            _services = services;
            _queue = queue;
            _pool = pool;
            _singleThreadArchiveAnalysis = singleThreadArchiveAnalysis;

            // Completions wake the loop, and critical errors fail the current job.
            _pool.TaskComplete += OnTaskComplete;
            _pool.CriticalJobError += OnCriticalJobError;

            _logger = logFactory.NullSafeCreate(nameof(AlysTaskProcessingEngine));
        }

        /// <summary>
        /// Read under the lock so callers on other threads see the current job consistently; null
        /// when no job is active.
        /// </summary>
        public int? CurrentAlysJobID
        {
            get
            {
                lock (_currentJobAndTaskGroupLock)
                {
                    return _currentJob?.JobID;
                }
            }
        }

        public event EventHandler CurrentAlysJobChanged;

        public void RefreshTasks()
        {
            _queue.Refresh();
        }

        protected ILogger Log => _logger; 

        /// <summary>
        /// Does nothing if already running. The loop thread runs at below-normal priority and as a
        /// background thread, which does not keep the process alive at exit.
        /// </summary>
        public void Start()
        {
            if (_isRunning)
            {
                return;
            }

            Log.Debug(_services?.SessionDescriptor + ": Starting...");

            _isRunning = true;

            _backgroundThread = new Thread(ThreadRun);
            _backgroundThread.Priority = ThreadPriority.BelowNormal;
            _backgroundThread.IsBackground = true;
            _backgroundThread.Start();
        }


        /// <summary>
        /// Marks the queued job deleted and ignores unknown IDs. If the job is the one running, it
        /// stops the pool and blocks the caller, with no timeout, until the current job changes or
        /// the pool has no tasks left.
        /// </summary>
        public void MarkJobDeleted(int jobId)
        {
            var job = _queue.GetJob(jobId);
            if (job != null)
            {
                job.Delete();

                var stopHappening = false;
                lock (_currentJobAndTaskGroupLock)
                {
                    if (_currentJob == job)
                    {
                        stopHappening = true;
                    }
                }

                if (stopHappening)
                {
                    _pool.StopProcessing();

                    ManualResetEvent doneWaiting = new ManualResetEvent(false);

                    var del = new EventHandler<AlysTaskEventArgs>
                        ((x, y) =>
                        {
                            lock (_currentJobAndTaskGroupLock)
                            {

                                if (_currentJob != job || _pool.NumTasksInPool == 0)
                                {
                                    doneWaiting.Set();
                                }
                            }
                        });

                    // The handler is attached before the condition below is checked, so a
                    // completion between the check and the subscription cannot be missed and leave
                    // WaitOne blocked.
                    _pool.TaskComplete += del;

                    lock (_currentJobAndTaskGroupLock)
                    {
                        if (_currentJob != job || _pool.NumTasksInPool == 0)
                        {
                            doneWaiting.Set();
                        }
                    }

                    doneWaiting.WaitOne();

                    _pool.TaskComplete -= del;
                }
            }
        }

        public bool IsRunning => _isRunning;

        /// <summary>
        /// Runs on the background thread until Stop clears _isRunning; the memory target is
        /// computed once at start.
        /// </summary>
        private void ThreadRun()
        {
            Log.Info(_services?.SessionDescriptor + ": Started");

            DetermineTargetMemoryConsumption();

            while (_isRunning)
            {
                RefreshTasks();
                StartNextTasks();

                // Returns early when a task completes or Stop signals, and otherwise after the
                // current launch delay, for example 15000 ms before any valid model.
                _taskCompleteEvent.WaitOne((int)_betweenTaskLaunchDelayMSecs);
            }
        }

        /// <summary>
        /// Divides the raw system value by 1,000,000, truncating as integer division.
        /// </summary>
        long FreeMemoryMB()
        {
            return SystemInfo.WindowsFreePhysicalMemory / 1000000;
        }

        long TotalMemoryMB()
        {
            return SystemInfo.WindowsTotalPhysicalMemory / 1000000;
        }

        long UsedMemoryMB()
        {
            return TotalMemoryMB() - FreeMemoryMB();
        }

        private void DetermineTargetMemoryConsumption()
        {
            // For example, 16000 MB total gives 16000 × 0.7 = 11200 MB; the ulong cast truncates
            // the float product.
            _targetMemoryConsumptionMB = (ulong)Math.Max(0, TotalMemoryMB() * MemoryConsumptionPercentage);
            Log.Debug($"{_services?.SessionDescriptor}: Target memory consumption: {_targetMemoryConsumptionMB} MB");
        }

        #region AllJobsComplete

        public event EventHandler AllJobsComplete;

        /// <summary>
        /// Order matters: clearing _isRunning first makes the loop and the Start methods bail out.
        /// The pool then stops and the queue empties, and the Set wakes the waiting loop, which
        /// sees _isRunning false and exits so Join can return.
        /// </summary>
        public void Stop()
        {
            if (!_isRunning)
            {
                return;
            }

            Log.Debug(_services?.SessionDescriptor + ": Stopping...");

            _isRunning = false;

            _pool.StopProcessing();
            _queue.Clear();

            _taskCompleteEvent.Set();

            if (_backgroundThread != null)
            {
                _backgroundThread.Join();
                _backgroundThread = null;
            }

            Log.Info(_services?.SessionDescriptor + ": Stopped");
        }

        #endregion

        /// <summary>
        /// Runs on whatever thread the pool raises the event; it only logs and wakes the loop so
        /// the next task can be launched.
        /// </summary>
        private void OnTaskComplete(object sender, AlysTaskEventArgs e)
        {
            Log.Info($"{_services?.SessionDescriptor}: JobID={_currentJob?.JobID} TaskID={e.TaskID} completed");
            _taskCompleteEvent.Set();
        }

        private void OnCriticalJobError(object sender, EventArgs e)
        {
            lock (_currentJobAndTaskGroupLock)
            {
                if (_currentJob != null)
                {
                    Log.Error($"{_services?.SessionDescriptor}: Cannot process JobID={_currentJob.JobID}");
                    _currentJob.Delete();
                    _services.MarkJobAsCatastrophicFailure(_currentJob.JobID);  // Persist failure, so that queue will stop trying to process bad stuff.
                }
            }
        }

        /// <summary>
        /// Null until the first launch, which makes the first spacing check pass.
        /// </summary>
        private DateTime? _lastLaunchTime { get; set; } = null;

        /// <summary>
        /// Falls back to the 15-second default and to single-thread mode; used when a new group or
        /// job starts and when a task's model is not valid.
        /// </summary>
        private void SetupForInvalidProcessingModel()
        {
            ResetTimeBetweenJobsToDefault();
            _processModelInitialized = false;
            Log.Debug("Time Between is still default because processing model time is not valid yet.");
        }

        /// <summary>
        /// Example: a 300000 ms model is capped at 120000 and divided by ProcessorCount − 1 (7 on 8
        /// processors), giving about 17143 ms. With one processor the divisor is clamped to 1, and
        /// a zero duration hits the 1 ms floor.
        /// </summary>
        private void SetupForValidProcessingModelAndSetJobLaunchTime(double time)
        {
            _processModelInitialized = true;
            _betweenTaskLaunchDelayMSecs = Math.Min(_maxMSecTime, time);
            _betweenTaskLaunchDelayMSecs /= Math.Max(1, Environment.ProcessorCount - 1);
            _betweenTaskLaunchDelayMSecs = Math.Max(1, _betweenTaskLaunchDelayMSecs);
            Log.Debug($"Time Between Job Launch Attempts: {_betweenTaskLaunchDelayMSecs}");
        }

        private void UpdateTimeBetweenJobLaunches(IProcessingModel val)
        {
            if (!val.IsValid)
            {
                SetupForInvalidProcessingModel();
            }
            else
            {
                SetupForValidProcessingModelAndSetJobLaunchTime(val.TotalDuration_millisec);
            }
        }

        private void ResetTimeBetweenJobsToDefault()
        {
            _betweenTaskLaunchDelayMSecs = DefaultMSecsBetweenJobs;
        }

        private bool HasNoTasksRunning => _pool.NumTasksInPool == 0;

        /// <summary>
        /// Compares wall-clock time since the last launch with the current delay; for example, a
        /// 17143 ms delay with the last launch 10 s ago gives false.
        /// </summary>
        private bool EnoughTimeElapsedBetweenJobLaunches()
        {
            bool elapsedIsReady = (!_lastLaunchTime.HasValue || ((DateTime.Now - _lastLaunchTime.Value).TotalMilliseconds > _betweenTaskLaunchDelayMSecs));
            Log.Debug($"EnoughTimeElapsedBetweenJobLaunches: {elapsedIsReady}");
            return elapsedIsReady;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so an empty pool always allows a launch and skips the
        /// memory, processor and spacing checks; otherwise all three must pass.
        /// </summary>
        private bool CanLaunchNextTask => HasNoTasksRunning || !NextTaskExceedsMemoryLimit() && !NextTaskExceedsProcessorLimit() &&
                                          EnoughTimeElapsedBetweenJobLaunches();

        /// <summary>
        /// Launches tasks of the current group while allowed; when there is no started group with
        /// pending tasks, it hands over to StartNextTaskGroup.
        /// </summary>
        private void StartNextTasks()
        {
            if (!_isRunning)
            {
                return;
            }

            lock (_currentJobAndTaskGroupLock)
            {
                if (_currentTaskGroup != null && _currentTaskGroup.HasMorePendingTasks && _currentTaskGroup.Status == TaskQueueItemStatus.Started)
                {
                    Log.Debug($"UPDATE STATUS: Number of tasks running: {_pool.NumTasksInPool} Current memory usage: {UsedMemoryMB()} MB");

                    while (CanLaunchNextTask && _currentTaskGroup.HasMorePendingTasks)
                    {

                        // Mark it as started
                        // Actually start it running on a background thread
                        _lastLaunchTime = DateTime.Now;

                        var task = _currentTaskGroup.GetFirstPendingTask();
                        var jobId = task.ParentGroup.ParentJob.JobID;
                        var taskId = task.TaskID;
                        var processingModel = _services.GetAlysJobTaskPriorityQueueServices().GetModelForAlysJobTask(jobId, taskId);
                        // The model is fetched after the launch check, so the first task of a new
                        // group launches under default single-thread settings. Its model then sets
                        // the spacing and mode for the following tasks.
                        UpdateTimeBetweenJobLaunches(processingModel);

                        task.Status = TaskQueueItemStatus.Started;

                        Log.Info($"{_services?.SessionDescriptor}: Starting TaskID={task.TaskID} (GroupID={task.ParentGroup.GroupID}, JobID={task.ParentGroup.ParentJob.JobID})");

                        var jobProcessor = CreateJobProcessorForTask(task.TaskID, task.ParentGroup.ParentJob.JobID, task.ParentGroup.ParentJob.Model.JobType);

                        _pool.BeginTask(jobProcessor, task.ParentGroup.ParentJob.JobID, task.ParentGroup.GroupID, task.TaskID);

                        Log.Trace($"{_services?.SessionDescriptor}: TaskID={task.TaskID} (GroupID={task.ParentGroup.GroupID}, JobID={task.ParentGroup.ParentJob.JobID}): Current memory usage: {UsedMemoryMB()} MB last launch time: {_lastLaunchTime}");
                    }
                }
                else
                {
                    StartNextTaskGroup();
                }
            }
        }

        /// <summary>
        /// In single-thread mode one running task is the limit. Otherwise the pool may grow to
        /// ProcessorCount: on 8 processors, 7 running tasks allow one more and 8 do not.
        /// </summary>
        private bool NextTaskExceedsProcessorLimit()
        {
            if (SingleThreadMode)
                return _pool.NumTasksInPool == 1;

            var exceedsProcessorLimit = _pool.NumTasksInPool + 1 > Environment.ProcessorCount;
            Log.Trace($"NextTaskExceedsProcessorLimit: {exceedsProcessorLimit}");
            return exceedsProcessorLimit;
        }

        /// <summary>
        /// Moves to the current job's next pending group only when the pool has no tasks, so a
        /// group's tasks finish before the next group starts. It then resets to default spacing and
        /// re-enters StartNextTasks to launch at once; with no such group, it asks StartNextJob.
        /// </summary>
        private void StartNextTaskGroup()
        {
            lock (_currentJobAndTaskGroupLock)
            {
                if (!_isRunning || _pool.HasTasks)
                {
                    return;
                }

                if (_currentJob != null && _currentJob.HasMorePendingTaskGroups && _currentJob.Status == TaskQueueItemStatus.Started)
                {
                    _currentTaskGroup = _currentJob.GetFirstPendingTaskGroup();
                    _currentTaskGroup.Status = TaskQueueItemStatus.Started;
                    Log.Info($"{_services?.SessionDescriptor}: Starting next task GroupID={_currentTaskGroup.GroupID}");
                    SetupForInvalidProcessingModel();
                    StartNextTasks();
                }
                else
                {
                    StartNextJob();
                }
            }
        }

        private void StartNextJob()
        {
            lock (_currentJobAndTaskGroupLock)
            {
                if (!_isRunning || _pool.NumTasksInPool != 0)
                {
                    return;
                }

                // Reset before a job is picked, so spacing and mode start from the defaults
                // whether or not a job is found.
                SetupForInvalidProcessingModel();
                if (_queue.HasMorePendingJobs)
                {
                    _currentJob = _queue.GetFirstPendingJob();
                    _currentJob.Status = TaskQueueItemStatus.Started;
                    Log.Info($"{_services?.SessionDescriptor}: Starting next JobID={_currentJob.JobID}");
                    OnCurrentJobChanged();
                    StartNextTaskGroup();
                    return;
                }

                // The queue is exhausted: clear the current job, post Stop and AllJobsComplete,
                // then announce the change so CurrentAlysJobID reads null.
                _currentJob = null;
                OnAllJobsComplete();
                OnCurrentJobChanged();
            }
        }

        private void OnCurrentJobChanged()
        {
            // Raised through the captured context rather than on the background thread.
            _mainThreadDispatch.Post(x =>
            {
                CurrentAlysJobChanged?.Invoke(this, EventArgs.Empty);
            }, null);
        }

        private void OnAllJobsComplete()
        {
            Log.Debug(_services?.SessionDescriptor + ": All jobs complete");

            Log.Trace($"{_services?.SessionDescriptor}: Posting Stop method to main thread...");

            // Stop is posted rather than called, because this runs on the background thread and
            // Stop joins that thread. It is posted before the event, so on a context that runs
            // posts in order, AllJobsComplete fires after stopping.
            _mainThreadDispatch.Post(x =>
            {
                Stop();
            }, null);

            _mainThreadDispatch.Post(x =>
            {
                AllJobsComplete?.Invoke(this, EventArgs.Empty);
            }, null);
        }

        private bool NextTaskExceedsMemoryLimit()
        {
            if (_currentJob != null)
            {
                // Compares current used memory in MB with the target; for example, 12000 used
                // against 11200 blocks a new task while others run. With no current job, the check
                // passes.
                var exceedsMemoryLimit = (ulong)Math.Max(0, UsedMemoryMB()) > _targetMemoryConsumptionMB;
                Log.Trace($"NextTaskExceedsMemoryLimit: {exceedsMemoryLimit}");
                return exceedsMemoryLimit;
            }
            else
            {
                return false;
            }
        }

        private IJobProcessor CreateJobProcessorForTask(int taskId, int jobId, JobType jobType)
        {
            Log.Trace($"{_services?.SessionDescriptor}: Creating JobProcessor for JobID={jobId} TaskID={taskId}");
            var jobProcessorId = GetNextJobProcessorId();
            return _services.CreateJobProcessorForTask(taskId, jobId, jobType, jobProcessorId);
        }

        private int GetNextJobProcessorId()
        {
            // Wraps modulo 999, so IDs run 1, 2, … 998, then 0, then 1 again.
            _nextJobProcessorId = (_nextJobProcessorId + 1) % MaxJobProcessorId;
            return _nextJobProcessorId;
        }
    }
}
