/*
 * Gives job processors one place to raise the events that the processing pool listens to. Each On
 * method invokes its event with this instance as sender, which is how the pool's handlers find the
 * matching node. The two remaining-task-count threshold methods also notify the hardware control
 * signaler first, when the settings carry a JobProcessorID. The constructor guarantees that
 * Settings is never null.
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
	public abstract class AlysJobProcessorDisposableNotifyingBase :
		DisposableBase,
		IJobProcessorEvents
	{
		#region IJobProcessorEvents

		public event EventHandler<StringEventArgs> StatusChanged;
		protected virtual void OnStatusChanged(string message)
		{
			StatusChanged?.Invoke(this, new StringEventArgs(message));
		}

		public event EventHandler<StringEventArgs> ProcessingStarted;
		protected virtual void OnProcessingStarted(string message)
		{
			ProcessingStarted?.Invoke(this, new StringEventArgs(message));
		}

		public event EventHandler<StringEventArgs> EstimateChanged;
		protected virtual void OnEstimateChanged(string message)
		{
			EstimateChanged?.Invoke(this, new StringEventArgs(message));
		}

		public event EventHandler<JobProcessFinishedArgs> Finished;
		/// <summary>
		/// The notify flag is only passed through in the args; the pool's Finished handler reads
		/// just Success and Message.
		/// </summary>
		protected virtual void OnFinished(string message, bool success, bool notify)
		{
			Finished?.Invoke(this, new JobProcessFinishedArgs(message, success, notify));
		}

		public event EventHandler<ConcurrentProcessorCountArgs> RefineConcurrentProcessorCount;
		/// <summary>
		/// The same args instance goes to every handler so they can write into it; the pool's
		/// handler sets Count to its current number of tasks.
		/// </summary>
		protected virtual void OnRefineConcurrentProcessorCount(ConcurrentProcessorCountArgs args)
		{
			RefineConcurrentProcessorCount?.Invoke(this, args);
		}

		public event EventHandler<JobTaskExceptionArgs> SaveTaskResultFailed;
		protected virtual void OnSaveTaskResultFailed(
			Exception ex,
			ScanVesselImageStackIdentifier identifier)
		{
			SaveTaskResultFailed?.Invoke(
				this,
				new JobTaskExceptionArgs(ex, identifier)
			);
		}

		public event EventHandler<ExceptionEventArgs> CantDoJob;
		protected virtual void OnCantDoJob(Exception ex)
		{
			CantDoJob?.Invoke(this, new ExceptionEventArgs(ex));
		}

		public event EventHandler<ExceptionEventArgs> FailCantDoJobFailed;
		protected virtual void OnFailCantDoJobFailed(Exception ex)
		{
			FailCantDoJobFailed?.Invoke(this, new ExceptionEventArgs(ex));
		}

		public event EventHandler<StringEventArgs> LogSkippedTask;
		protected virtual void OnLogSkippedTask(string message)
		{
			LogSkippedTask?.Invoke(this, new StringEventArgs(message));
		}

		public event EventHandler<DeviceActivityEventArgs> DeviceActivityPreventsContinuation;
		protected virtual void OnDeviceActivityPreventsContinuation(DeviceActivity da)
		{
			DeviceActivityPreventsContinuation?.Invoke(
				this,
				new DeviceActivityEventArgs(da)
			);
		}

		public event EventHandler<IncuCyteImageLoadExceptionEventArgs> ImageLoadException;
		protected virtual void OnImageLoadException(IncuCyteImageLoadExceptionEventArgs args)
		{
			ImageLoadException?.Invoke(this, args);
		}

		public event EventHandler<JobTaskExceptionArgs> ProcessingException;
		protected virtual void OnProcessingException(JobTaskExceptionArgs args)
		{
			ProcessingException?.Invoke(this, args);
		}

		public event EventHandler GreaterThanRemainingTaskCountStopThreshold;
		protected virtual void OnGreaterThanRemainingTaskCountStopThreshold(EventArgs args)
		{
			// The signal goes out before the event, and only when the settings carry a
			// JobProcessorID; without one only the event is raised.
			if(Settings.JobProcessorID.HasValue)
			{
				Signaler.JobProcessingGreaterThanThreshold(Settings.JobProcessorID.Value);
			}
			GreaterThanRemainingTaskCountStopThreshold?.Invoke(this, args);
		}

		public event EventHandler LessThanOrEqualRemainingTaskCountStopThreshold;
		protected virtual void OnLessThanOrEqualRemainingTaskCountStopThreshold(EventArgs args)
		{
			if(Settings.JobProcessorID.HasValue)
			{
				// Same rule as the greater-than case: signal first, and only with an ID.
				Signaler.JobProcessingLessThanOrEqualThreshold(Settings.JobProcessorID.Value);
			}
			LessThanOrEqualRemainingTaskCountStopThreshold?.Invoke(this, args);
		}

		public event EventHandler<SnEventArgs<ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID>>
			TaskTimedOut;

		protected virtual void OnTaskTimedOut(
			SnEventArgs<ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID> args
		)
		{
			TaskTimedOut?.Invoke(this, args);
		}

		#endregion IJobProcessorEvents

		/// <summary>
		/// A null argument is replaced with default JobProcessorSettings, so Settings is never
		/// null. Each instance creates its own HardwareControlSignaler.
		/// </summary>
		public AlysJobProcessorDisposableNotifyingBase(JobProcessorSettings aSettings)
		{
			// enforce required or provide defaults if possible
			if(aSettings == null)
			{
				aSettings = new JobProcessorSettings();
			}

			_Settings = aSettings;
			Signaler = new HardwareControlSignaler();
		}

		private JobProcessorSettings _Settings;

		/// <summary>
		/// Subclasses see the settings only through the IJobProcessorSettings interface.
		/// </summary>
		protected IJobProcessorSettings Settings => _Settings;

		protected HardwareControlSignaler Signaler { get; private set; }
	}
}
