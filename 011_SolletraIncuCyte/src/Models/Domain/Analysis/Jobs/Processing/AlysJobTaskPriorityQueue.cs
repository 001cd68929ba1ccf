/*
 * Mirrors the pending analysis jobs from the database into an in-memory tree of three levels: jobs
 * keyed by JobID, each job holding task groups keyed by GroupID, and each group holding tasks
 * keyed by TaskID. Refresh loads the pending jobs and then, for each job, its pending tasks, and
 * reconciles every level against that data. Entries missing from the new data are dropped, new
 * ones are added, and existing ones keep their Status. Because every level uses a
 * SortedDictionary, each "first pending" getter returns the lowest-numbered pending item at its
 * level. Each level guards its own collection with its own lock object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Logging;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
	public class AlysJobTaskPriorityQueue
	{
		private readonly IAlysJobTaskPriorityQueueServices _services;
		private readonly ILogger _logger;
		private readonly object _jobsLock = new object();

		/// <summary>
		/// Keyed by JobID, so GetFirstPendingJob yields the pending job with the lowest JobID.
		/// </summary>
		private readonly SortedDictionary<int, QueuedAlysJob> _jobs = new SortedDictionary<int, QueuedAlysJob>();
		public AlysJobTaskPriorityQueue(IAlysJobTaskPriorityQueueServices services, ILoggerFactory logFactory = null)
		{
			SnAssert.NotNull(services);

			_services = services;
			_logger = logFactory.NullSafeCreate(typeof(AlysJobTaskPriorityQueue).Name);
		}

		protected ILogger Log { get { return _logger; } }

		/// <summary>
		/// The queue starts empty and is filled only through AddRemoveJobs, so this must run before
		/// any getter returns a job.
		/// </summary>
		public virtual void Refresh()
		{
			Log.Debug((_services?.SessionDescriptor) + ": Refreshing list of jobs from database...");

			// Add/remove jobs that are pending.
			var jds = _services.GetProcessPendingAlysJobs();
			AddRemoveJobs(jds);
		}

		public bool HasMorePendingJobs
		{
			get
			{
				lock (_jobsLock)
				{
					return _jobs
						.Where(x => x.Value.Status == TaskQueueItemStatus.Pending)
						.Count() > 0;
				}
			}
		}

		public QueuedAlysJob GetFirstPendingJob()
		{
			lock (_jobsLock)
			{
				// This reads HasMorePendingJobs while already holding _jobsLock. C# locks are
				// reentrant for the same thread, so the nested lock does not deadlock.
				if (HasMorePendingJobs)
				{
					var j = _jobs
						.Where(x => x.Value.Status == TaskQueueItemStatus.Pending)
						.First();

					return j.Value;

				}
				return null;
			}
		}


		/// <summary>
		/// If no JobID matches, FirstOrDefault returns a default KeyValuePair, whose Value is null.
		/// </summary>
		public QueuedAlysJob GetJob(int jobId)
		{
			lock (_jobsLock)
			{
				var j = _jobs
					.FirstOrDefault(x => x.Value.JobID == jobId);

				return j.Value;
			}
		}

		public void Clear()
		{
			lock (_jobsLock)
			{
				foreach (var j in _jobs)
				{
					j.Value.Clear();
				}
				_jobs.Clear();
			}
		}

		/// <summary>
		/// For example, if the queue holds jobs 3 and 5 and the database returns 5 and 7, job 3 is
		/// cleared and removed, job 5 is kept with its Status, and job 7 is added. The tasks for
		/// both 5 and 7 are then reloaded.
		/// </summary>
		protected void AddRemoveJobs(IEnumerable<ProcessPendingAlysJob> jobs)
		{
			lock (_jobsLock)
			{
				// Remove jobs that are no longer pending.
				var toRemove = _jobs
					.Where(x => !jobs.Any(y => y.JobID == x.Key))
					.Select(x => x.Key)
					.ToList();
				foreach (var r in toRemove)
				{
					// The job is cleared before it is removed, so its groups and tasks are emptied
					// as well.
					_jobs[r].Clear();
					_jobs.Remove(r);
				}

				// Add new jobs and refresh their tasks.
				foreach (var jd in jobs)
				{
					Log.Debug(string.Format("{0}: Refreshing list of tasks for JobID={1}", _services?.SessionDescriptor, jd.JobID));
					// The service is called once per pending job, and each call runs while
					// _jobsLock is held.
					var tasks = _services.GetProcessPendingAlysJobTasks(jd.JobID);

					QueuedAlysJob j = null;
					if (!_jobs.TryGetValue(jd.JobID, out j))
					{
						Log.Debug(string.Format("{0}: JobID={1} not detected in queue; adding job...", _services?.SessionDescriptor, jd.JobID));
						j = new QueuedAlysJob(jd);
						_jobs.Add(jd.JobID, j);
					}
					j.AddRemoveTasks(tasks);
				}
				return;
			}
		}

		public class QueuedAlysJob
		{
			protected readonly object _taskGroupsLock = new object();

			protected readonly SortedDictionary<int, QueuedAlysTaskGroup> _taskGroups = new SortedDictionary<int, QueuedAlysTaskGroup>();

			public QueuedAlysJob(ProcessPendingAlysJob job)
			{
				SnAssert.NotNull(job);
				Model = job;
			}

			public int JobID { get { return Model.JobID; } }            
			public ProcessPendingAlysJob Model { get; private set; }
			/// <summary>
			/// A new job starts at the enum's default value. Refresh never changes the Status of a
			/// job that already exists.
			/// </summary>
			public TaskQueueItemStatus Status { get; set; }
			
			public QueuedAlysTaskGroup GetFirstPendingTaskGroup()
			{
				lock (_taskGroupsLock)
				{
					if (HasMorePendingTaskGroups)
					{
						var g = _taskGroups
							.Where(x => x.Value.Status == TaskQueueItemStatus.Pending)
							.First();

						return g.Value;
					}

					return null;
				}
			}

			public bool HasMorePendingTaskGroups
			{
				get
				{
					lock (_taskGroupsLock)
					{
						return _taskGroups
							.Where(x => x.Value.Status == TaskQueueItemStatus.Pending)
							.Count() > 0;
					}
				}
			}

			internal void AddRemoveTasks(IEnumerable<ProcessPendingAlysJobTask> tasks)
			{

				// Tasks are regrouped by GroupID, so any group with no tasks in the new data is
				// removed below.
				var groups = tasks.GroupBy(x => x.GroupID);

				lock (_taskGroupsLock)
				{

					// Remove deleted groups
					var toRemove = _taskGroups
						.Where(x => !groups.Any(y => y.Key == x.Key))
						.Select(x => x.Key)
						.ToList();
					foreach (var r in toRemove)
					{
						_taskGroups[r].Clear();
						_taskGroups.Remove(r);
					}

					// Add new groups
					foreach (var group in groups)
					{
						QueuedAlysTaskGroup g = null;
						if (!_taskGroups.TryGetValue(group.Key, out g))
						{
							g = new QueuedAlysTaskGroup(this, group.Key);
							_taskGroups.Add(group.Key, g);
						}
						g.AddRemoveTasks(group);
					}
					return;
				}
			}

			public void Clear()
			{
				lock (_taskGroupsLock)
				{
					foreach (var args in _taskGroups)
					{
						args.Value.Clear();
					}
					_taskGroups.Clear();
				}
			}

			/// <summary>
			/// Unlike Clear, this keeps every group and task in the collections and only marks them
			/// Deleted. The pending getters then skip them.
			/// </summary>
			public void Delete()
			{
				Status = TaskQueueItemStatus.Deleted;
				lock (_taskGroupsLock)
				{
					foreach (var g in _taskGroups)
					{
						g.Value.Delete();
					}
				}
			}

		}

		/// <summary>
		/// This is the middle level of the tree. It keeps a back-reference to its job and a sorted
		/// set of tasks keyed by TaskID.
		/// </summary>
		public class QueuedAlysTaskGroup
		{
			protected readonly object _tasksLock = new object();
			protected SortedDictionary<int, QueuedAlysTask> _tasks = new SortedDictionary<int, QueuedAlysTask>();


			public QueuedAlysTaskGroup(QueuedAlysJob parent, int groupId)
			{
				SnAssert.NotNull(parent);

				ParentJob = parent;
				GroupID = groupId;
			}


			public QueuedAlysJob ParentJob { get; private set; }
			public int GroupID { get; private set; }
			public TaskQueueItemStatus Status { get; set; }

			public QueuedAlysTask GetFirstPendingTask()
			{
				lock (_tasksLock)
				{
					if (HasMorePendingTasks)
					{
						var t = _tasks
							.Where(x => x.Value.Status == TaskQueueItemStatus.Pending)
							.First();

						return t.Value;
					}

					return null;
				}
			}

			public bool HasMorePendingTasks
			{
				get
				{
					lock (_tasksLock)
					{
						return _tasks
							.Where(x => x.Value.Status == TaskQueueItemStatus.Pending)
							.Count() > 0;
					}
				}
			}

			internal void AddRemoveTasks(IEnumerable<ProcessPendingAlysJobTask> tasks)
			{
				lock (_tasksLock)
				{
					// Remove deleted tasks.
					var toRemove = _tasks.Where(x => !tasks.Any(y => y.TaskID == x.Key))
						.Select(x => x.Key)
						.ToList();
					foreach (var r in toRemove)
					{
						// A task has no children, so removing it needs no further cleanup.
						_tasks.Remove(r);
					}

					// Add new tasks.
					foreach (var task in
						tasks.Where(x => !_tasks.ContainsKey(x.TaskID)))
					{
						// Only unseen TaskIDs are added, and existing tasks are left untouched, so
						// their Status survives a refresh.
						_tasks.Add(task.TaskID, new QueuedAlysTask(this, task.TaskID));
					}
				}
			}

			internal void Clear()
			{
				lock (_tasksLock)
				{					
					_tasks.Clear();
				}
			}


			internal void Delete()
			{
				Status = TaskQueueItemStatus.Deleted;
				lock (_tasksLock)
				{
					foreach (var t in _tasks)
					{
						t.Value.Status = TaskQueueItemStatus.Deleted;
					}
				}
			}
		}

		/// <summary>
		/// This is the leaf level of the tree. It carries only the task's identity, its parent
		/// group and a Status that callers set.
		/// </summary>
		public class QueuedAlysTask
		{
			public QueuedAlysTask(QueuedAlysTaskGroup parent, int taskID)
			{
				SnAssert.NotNull(parent);

				ParentGroup = parent;
				TaskID = taskID;
			}

			public QueuedAlysTaskGroup ParentGroup { get; private set; }
			public int TaskID { get; private set; }
			public TaskQueueItemStatus Status { get; set; }
		}
	}
}
