/*
 * Runs each analysis job processor on its own background thread and keeps one node per running
 * task in a shared list guarded by a single lock. BeginTask subscribes to the processor's events,
 * adds the node and starts the thread. The processor's events flow back into the handlers below,
 * which mostly only log with a prefix built from the node's job, group and task IDs. The Finished,
 * CantDoJob and FailCantDoJobFailed events, or an exception escaping Process, lead to FinishTask,
 * which detaches, disposes, removes the node and raises TaskComplete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Eventing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Specialties;
using Solletra.Logging;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
	public class AlysJobProcessingPool
	{
		// public events
		public event EventHandler<AlysTaskEventArgs> TaskComplete;
		/// <summary>
		/// Raised only from the CantDoJob handler, and before that task is finished and removed
		/// from the pool.
		/// </summary>
		public event EventHandler<EventArgs> CriticalJobError;

		/// <summary>
		/// One entry per started task. The processor reference is the key that every lookup matches
		/// on, and the IDs only feed log prefixes and TaskComplete.
		/// </summary>
		protected class PoolItem
		{
			public Thread ProcessingThread { get; set; }
			public IJobProcessor Processor { get; set; }
			public int TaskID { get; set; }
			public int JobID { get; set; }
			public int GroupID { get; set; }
		}

		// locks
		private readonly object _taskNodesLock = new object();

		// data
		private readonly List<PoolItem> _taskNodes = new List<PoolItem>();

		// services
		private readonly ILogger _logger;
		/// <summary>
		/// Only read for SessionDescriptor in log text, always through a null-conditional access.
		/// </summary>
		private readonly IAlysJobProcessingPoolServices _services;

		public AlysJobProcessingPool(
			IAlysJobProcessingPoolServices services,
			ILoggerFactory logFactory = null
		)
		{
			// enforce required parameters are not null
			SnAssert.NotNull(services);

			// required parameters
			_services = services;

			// optional parameters
			_logger = logFactory.NullSafeCreate("AlysJobProcessingPool");
		}

		/// <summary>
		/// Only clears the flag on each pooled processor; it neither waits for threads nor removes
		/// nodes, which still leave the pool through FinishTask.
		/// </summary>
		public void StopProcessing()
		{
			lock(_taskNodesLock)
			{
				foreach(PoolItem item in _taskNodes)
				{
					item.Processor.KeepProcessing = false;
				}
			}
		}

		protected ILogger Log => _logger;

		protected void RaiseTaskComplete(int taskID)
		{
			TaskComplete?.Invoke(this, new AlysTaskEventArgs(taskID));
		}

		protected void RaiseCriticalJobError()
		{
			CriticalJobError?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Create a thread and BeginProcessing on a new IJobProcessor
		/// </summary>
		/// <param name="processor"></param>
		public void BeginTask(IJobProcessor processor, int jobId, int groupId, int taskID)
		{
			// Subscribed before the thread exists so that events raised from the very start of
			// Process reach the handlers; this call also sets KeepProcessing to true.
			AttachJobProcessorEvents(processor);

			var node = new PoolItem
			{
				ProcessingThread = new Thread(
					() =>
					{
						try
						{
							// If Process returns normally, the thread simply ends, and the node is
							// removed only once the processor raised Finished, CantDoJob or
							// FailCantDoJobFailed.
							processor.Process();
						}

						catch(Exception ex)
						{
							Log.Error($"{_services?.SessionDescriptor}: Unexpected exception during IJobProcessor.Process "
								+ $"JobID={jobId} GroupID={groupId} TaskID={taskID}"
							);

							Log.ErrorException(ex);

							// The exception path runs the same cleanup as Finished, so
							// TaskComplete is still raised for the task.
							FinishTask(processor);
						}
					}
				),
				Processor = processor,
				JobID = jobId,
				GroupID = groupId,
				TaskID = taskID,
			};

			// The node is added before Start, so handlers running on the new thread can already
			// find it through FindNode.
			lock(_taskNodesLock)
			{
				_taskNodes.Add(node);
			}
			node.ProcessingThread.Priority = ThreadPriority.BelowNormal;
			// As a background thread, it does not keep the process running at exit.
			node.ProcessingThread.IsBackground = true;
			node.ProcessingThread.Start();
		}

		/// <summary>
		/// Perform a clean-up when a task is finished.
		/// Remove the node containing the IJobProcessor
		/// and dispose the IJobProcessor.
		/// </summary>
		/// <param name="processor"></param>
		protected void FinishTask(IJobProcessor processor)
		{
			// Detached before Dispose, so any event the processor raises from here on no longer
			// reaches this pool's handlers.
			DetachJobProcessorEvents(processor);

			processor?.Dispose();

			PoolItem item = null;
			lock(_taskNodesLock)
			{
				// Matches by reference, since == on an interface type compares references.
				int index = _taskNodes.FindIndex(x => x.Processor == processor);
				if(index != -1)
				{
					item = _taskNodes[index];
					_taskNodes.RemoveAt(index);
					if(processor != null)
					{
						Log
							.Debug($"{LogNodePrefix(item)} Disposed IJobProcessor");
					}
				}
			}

			// item stays null when the processor is not found in the pool, for example when
			// FinishTask runs a second time for the same processor, and then nothing is raised.
			if(item != null)
			{
				// Raised after the lock is released, so TaskComplete subscribers run without
				// holding _taskNodesLock.
				RaiseTaskComplete(item.TaskID);
			}
		}

		/// <summary>
		/// The number of IJobProcessors currently processing.
		/// </summary>
		public int NumTasksInPool
		{
			get
			{
				lock(_taskNodesLock)
				{
					// Counts nodes until FinishTask removes them, not live threads.
					return _taskNodes.Count;
				}
			}
		}

		public bool HasTasks => NumTasksInPool != 0;

		protected PoolItem FindNode(IJobProcessor processor)
		{
			// The handlers pass sender as IJobProcessor, which is null when the sender is some
			// other type, so that case returns null without taking the lock.
			if(processor == null)
			{
				return null;
			}
			lock(_taskNodesLock)
			{
				return _taskNodes.FirstOrDefault(x => x.Processor == processor);
			}
		}

		protected string LogNodePrefix(PoolItem item)
		{
			// Happens when the sender was not found, for example when an event arrives after
			// FinishTask removed the node.
			if(item == null)
			{
				return $"{_services?.SessionDescriptor}: [null]";
			}
			return $"{_services?.SessionDescriptor}: JobID={item.JobID} GroupID={item.GroupID} TaskID={item.TaskID}:";
		}

		protected void AttachJobProcessorEvents(IJobProcessor processor)
		{
			if(processor == null)
			{
				return;
			}

			processor.StatusChanged += Processor_StatusChanged;
			processor.ProcessingStarted += Processor_ProcessingStarted;
			processor.EstimateChanged += Processor_EstimateChanged;
			processor.Finished += Processor_Finished;
			processor.RefineConcurrentProcessorCount += Processor_RefineConcurrentProcessorCount;
			processor.SaveTaskResultFailed += Processor_SaveTaskResultFailed;
			processor.LogSkippedTask += Processor_LogSkippedTask;
			processor.DeviceActivityPreventsContinuation += Processor_DeviceActivityPreventsContinuation;
			processor.ImageLoadException += Processor_ImageLoadException;
			processor.ProcessingException += Processor_ProcessingException;
			processor.CantDoJob += Processor_CantDoJob;
			processor.FailCantDoJobFailed += Processor_FailCantDoJobFailed;
			processor.TaskTimedOut += Processor_TaskTimedOut;
			// Set to true on attach. StopProcessing later turns it to false for every processor
			// still in the pool.
			processor.KeepProcessing = true;
		}

		protected void DetachJobProcessorEvents(IJobProcessor processor)
		{
			if(processor == null)
			{
				return;
			}

			// Must mirror the list in AttachJobProcessorEvents. Any handler left attached keeps
			// this pool referenced from the processor.
			processor.StatusChanged -= Processor_StatusChanged;
			processor.ProcessingStarted -= Processor_ProcessingStarted;
			processor.EstimateChanged -= Processor_EstimateChanged;
			processor.Finished -= Processor_Finished;
			processor.RefineConcurrentProcessorCount -= Processor_RefineConcurrentProcessorCount;
			processor.SaveTaskResultFailed -= Processor_SaveTaskResultFailed;
			processor.LogSkippedTask -= Processor_LogSkippedTask;
			processor.DeviceActivityPreventsContinuation -= Processor_DeviceActivityPreventsContinuation;
			processor.ImageLoadException -= Processor_ImageLoadException;
			processor.ProcessingException -= Processor_ProcessingException;
			processor.CantDoJob -= Processor_CantDoJob;
			processor.FailCantDoJobFailed -= Processor_FailCantDoJobFailed;
			processor.TaskTimedOut -= Processor_TaskTimedOut;
		}

		private void Processor_TaskTimedOut(
			object sender,
			SnEventArgs<ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID> e
		)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Error($"{LogNodePrefix(node)} Task timed out");
		}

		private void Processor_FailCantDoJobFailed(
			object sender,
			ExceptionEventArgs e
		)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Error($"{LogNodePrefix(node)} IJobProcessor failure, can't do job");
			Log.ErrorException(e.Exception);

			// Ends the task the same way Finished does, but without raising CriticalJobError.
			FinishTask(processor);
		}

		private void Processor_ProcessingException(object sender, JobTaskExceptionArgs e)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Error($"{LogNodePrefix(node)} IJobProcessor ProcessingException");
			Log.ErrorException(e.Exception);
		}

		private void Processor_ImageLoadException(
			object sender,
			IncuCyteImageLoadExceptionEventArgs e
		)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Error($"{LogNodePrefix(node)} IJobProcessor ImageLoadException");
			Log.ErrorException(e.LoadException);
		}

		private void Processor_LogSkippedTask(
			object sender,
			StringEventArgs e
		)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Warn($"{LogNodePrefix(node)} IJobProcessor skipped task");
		}

		private void Processor_RefineConcurrentProcessorCount(
			object sender,
			ConcurrentProcessorCountArgs e
		)
		{
			// Answers with the total number of tasks in the pool, and the asking processor's own
			// node is counted.
			e.Count = NumTasksInPool;
		}

		private void Processor_SaveTaskResultFailed(object sender, JobTaskExceptionArgs e)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Error($"{LogNodePrefix(node)} IJobProcessor SaveTaskResult failed");
			Log.ErrorException(e.Exception);
		}

		private void Processor_Finished(object sender, JobProcessFinishedArgs e)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			// For example, with Success false and Message "x", the log reads "... IJobProcessor
			// did not finish successfully: x".
			var success = (e.Success ? "finished" : "did not finish");
			Log.Debug($"{LogNodePrefix(node)} IJobProcessor {success} successfully: {e.Message}");

			FinishTask(processor);
		}

		private void Processor_EstimateChanged(object sender, StringEventArgs e)
		{
		}

		private void Processor_ProcessingStarted(object sender, StringEventArgs e)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Debug($"{LogNodePrefix(node)} IJobProcessor processing started: {e.Value}");
		}

		private void Processor_StatusChanged(object sender, StringEventArgs e)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Debug($"{LogNodePrefix(node)} IJobProcessor status changed: {e.Value}");
		}

		private void Processor_DeviceActivityPreventsContinuation(
			object sender,
			DeviceActivityEventArgs e
		)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Error($"{LogNodePrefix(node)} IJobProcessor device activity prevents continuation: " +
				$"{e.Value.Description}"
			);
		}

		private void Processor_CantDoJob(object sender, ExceptionEventArgs e)
		{
			IJobProcessor processor = sender as IJobProcessor;
			PoolItem node = FindNode(processor);

			Log.Error($"{LogNodePrefix(node)} IJobProcessor can't do job");
			Log.ErrorException(e.Exception);

			// critical failure, fail the job...
			RaiseCriticalJobError();

			// Runs after CriticalJobError, so subscribers to that event still see this task
			// counted in NumTasksInPool.
			FinishTask(processor);
		}
	}
}
