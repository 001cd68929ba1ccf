/*
 * Runs one archive job to completion. It loads the job-wide spec and its processing guide, checks
 * drive space, then works through the outstanding tasks in a fixed order: database creation,
 * license copy, vessel-phase copies, analysis-job-phase copies and demo files. After that it waits
 * for database creation to stop, copies the database, writes a creation log, finalizes the job and
 * writes the archive header. Each copy phase pulls tasks one at a time from the services object,
 * copies their files through one shared tracked copier, reports per-task failure messages back and
 * decrements the guide's remaining counts. Cancellation is checked between tasks and phases and
 * ends in job deletion and folder cleanup, while three exception types thrown inside the loops
 * unwind to Process, which maps them to finalize-and-finish outcomes. Status text comes from a
 * snapshot of the outstanding task count taken at start plus a counter bumped after each completed
 * task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Solletra.Commands;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.JobCommons;
using Solletra.IncuCyte.Models.Domain.Licenses;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IO;
using Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
	///--------------------------------------------------------------------------------
	///<summary>
	///Processes an Archive Job.
	///</summary>
	///
	///<remarks>
	///Copies the archive files, as configured, within the allowed waiting time and
	///cancellation possibilities.
	///</remarks>
	///--------------------------------------------------------------------------------
	public class ArchiveJobProcessor : JobProcessorBase, IJobProcessorCommon
	{
		/// <summary>
		/// aWorkingForSR goes to the base and later decides whether cancellation also deletes the
		/// job through the web service. The job id is only stored here; the spec is loaded later in
		/// ProcessCore, not in the constructor.
		/// </summary>
		public ArchiveJobProcessor(int aArchiveJobID, IArchiveJobProcessorServices aServices, User aUser, bool aWorkingForSR)
			: base(aWorkingForSR)
		{
			// Services and the user must be non-null; the job id is not checked.
			SnAssert.NotNull(aServices, aUser);

			this.Services = aServices;
			this.User = aUser;
			ArchiveJobID = aArchiveJobID;
			// The tracker is created once and reused by every copy phase; CopyFiles clears its
			// failure list before each batch rather than creating a new tracker.
			CopierTracker = ArchiveUtils.CreateFilesCopierTracked();
		}

		/// <summary>
		/// Used only for the first GetJobWideSpec call; after that the code reads the id from
		/// Spec.ArchiveJobID.
		/// </summary>
		private int ArchiveJobID;
		private IArchiveJobProcessorServices Services;
		private User User;
		/// <summary>
		/// Shared by every CopyFiles call and, through Copier, by plate-map uploads (retry spec and
		/// upload method). Its Failures describe only the most recent CopyFiles batch, and its
		/// IsCanceled flag is how a stop request reaches a copy already in progress.
		/// </summary>
		private FilesCopierTracker CopierTracker;
		/// <summary>
		/// Built by the Spec setter and null until a non-null spec is assigned, so every Do...
		/// method relies on ProcessCore having loaded the spec first.
		/// </summary>
		private ArchiveJobProcessorUriPairCollector UriPairCollector;
		private ArchiveJobWideSpec _Spec;

		/// <summary>
		/// Snapshot of the guide's outstanding task count taken once per run; with
		/// CompletedTaskCount it drives the "Nth task (M remaining)" text and the final completion
		/// message.
		/// </summary>
		private int OustandingTaskCountAtStart;
		/// <summary>
		/// Counts tasks finished during this run only; it is reset in ProcessCore and advanced only
		/// through CompletedTaskUpdateEstimate.
		/// </summary>
		private int CompletedTaskCount;

		/// <summary>
		/// Shortcut to the tracker's copier, so the queued pairs and the failures recorded by the
		/// tracker belong to the same copy.
		/// </summary>
		private FilesCopier Copier
		{
			get
			{
				return this.CopierTracker.Copier;
			}
		}

		/// <summary>
		/// True when any failure from the latest CopyFiles batch carries an error that reports
		/// insufficient drive space; failures without an Error object are ignored. Each copy loop
		/// reads it right after copying and throws, so Process can finalize the job as out of
		/// space.
		/// </summary>
		private Boolean IsInsufficientDriveSpace
		{
			get
			{
				return this.CopierTracker.Failures
				.Where(f => f.Error != null && f.Error.IsInsufficientDriveSpace())
				.Any();
			}
		}

		private ArchiveJobWideSpec Spec
		{
			get { return this._Spec; }
			// Assigning a spec also rebuilds UriPairCollector from a fresh source URI provider
			// with the spec's ArchiveDir as destination root; assigning null clears the collector,
			// keeping the two in step.
			set
			{
				this._Spec = value;

				if (Spec != null)
				{
					IArchiveJobSourceUriProvider uriProvider =
						this.Services.CreateSourceUriProvider();

					// The collector turns each task's relative file names into source/destination
					// pairs under ArchiveDir for CopyFiles.
					this.UriPairCollector = new ArchiveJobProcessorUriPairCollector(uriProvider, Spec.ArchiveDir);
				}
				else
				{
					this.UriPairCollector = null;
				}
			}
		}

		/// <summary>
		/// Valid only once Spec is non-null; ProcessCore returns in the null case before the first
		/// Guide access. The copy loops decrement its per-kind Remaining counters as tasks
		/// complete, so later HasRemains checks in the same run see the progress.
		/// </summary>
		private ProcessingGuide Guide
		{
			get { return Spec.Guide; }
		}

		/// <summary>
		/// Derived from the base KeepProcessing flag; the loops poll it at task boundaries rather
		/// than being interrupted.
		/// </summary>
		public bool IsCanceled
		{
			get { return !KeepProcessing; }
		}

		/// <summary>
		/// Forwards a stop request to the copier tracker so a copy in progress can stop, not only
		/// the loop around it. Only the false case is forwarded; passing true leaves the tracker's
		/// flag as it is.
		/// </summary>
		protected override void OnSetKeepProcessing(bool keepProcessing)
		{
			base.OnSetKeepProcessing(keepProcessing);

			if (!keepProcessing)
			{
				this.CopierTracker.IsCanceled = true;
			}
		}

		/// <summary>
		/// Entry point. The three caught exception types come from the drive-space checks and from
		/// AssertCreateIcDbTaskNotFailedOrJobDeleted inside the copy loops; each is traced and
		/// turned into a finishing outcome here. Any other exception is not caught and leaves
		/// Process.
		/// </summary>
		public override void Process()
		{
			try
			{
				ProcessCore();
			}
			catch (CreateIncuCyteDbTaskFailedException ex)
			{
				SnTrace.WriteLine(ex);
				OnCatastrophicFailure();
			}
			catch (InsufficientArchiveSpaceException ex)
			{
				SnTrace.WriteLine(ex);
				OnInsufficientDriveSpace();
			}
			catch (ArchiveJobDeletedException ex)
			{
				SnTrace.WriteLine(ex);
				OnArchiveJobDeleted();
			}
		}

		private void ProcessCore()
		{
			// The half-hour limit on waiting for database creation further down is compared with
			// this stopwatch's elapsed time, so time spent in the earlier phases of the run counts
			// toward that limit.
			SnStopwatch sw = new SnStopwatch();
			OnStatusChanged("Retrieving Archive Job Information...");
			Spec = Services.GetJobWideSpec(ArchiveJobID);

			///If they canceled the job before we got here
			//(which means the archive javascript client did not even get a chance to send in any tasks)
			if (this.Spec == null)
			{
				// The estimate is blanked because no task will run in this case.
				OnEstimateChanged("");
				OnStatusChanged("Archive Job completed before receiving tasks");
				// isOkWithNoNotification is false, so receiptNotificationNeeded is passed as true
				// and this early exit still reports success with a receipt.
				bool isOkWithNoNotification = false;
				OnFinished("Already Finished", success: true, receiptNotificationNeeded: !isOkWithNoNotification);
				return;
			}

			///Detemine Processor Name start/resume logs
			string processorName = new DirectoryInfo(Spec.ArchiveDir).Name;
			// Equal counts mean no task has completed yet, so a fresh start is logged. Example:
			// total 12 with 12 outstanding logs "started", while total 12 with 5 outstanding logs
			// "resumed" after an earlier run.
			if (this.Guide.TotalTaskCount == this.Guide.OutstandingTaskCount)
			{
				this.Services.CreateProcessorStartedLog(processorName);
			}
			else
			{
				this.Services.CreateProcessorResumedLog(processorName);
			}

			///Ensure enough space to complete copy
			if (Spec.SizeEstimate_bytes.HasValue)
			{
				OnStatusChanged("Ensuring required drive space...");
				// Only the space still missing is required: the estimate minus what the archive
				// folder already holds, measured recursively. Example: estimate 80 GB, 30 GB
				// already copied and 40 GB free gives 50 GB needed, so the exception is thrown and
				// Process finalizes the job as out of space. Without an estimate the check is
				// skipped entirely.
				long actualFreeSpace_bytes = Solletra.IO.SnIO.MappedDriveAndUncIO.
					GetAvailableFreeSpace_bytes(Spec.ArchiveDir);
				long expectedTotalNeeded_bytes = Spec.SizeEstimate_bytes.Value -
					Solletra.IO.SnIO.GetDirSize_bytes(Spec.ArchiveDir, true); ///(what is there so far)

				if (actualFreeSpace_bytes < expectedTotalNeeded_bytes)
				{
					throw new InsufficientArchiveSpaceException();
				}
			}

			///Raise the notification
			this.OnProcessingStarted(processorName);

			///How many tasks total are remaining at the start? (for estimation purposes).
			this.OustandingTaskCountAtStart = this.Guide.OutstandingTaskCount;
			// The counter restarts on each run, so on a resumed job the status numbers count only
			// this run's tasks against this run's snapshot.
			this.CompletedTaskCount = 0;

			// Each fixed task below runs only when the guide still lists it as outstanding, which
			// lets a resumed run skip work an earlier run already finished.
			if (Guide.CreateIncuCyteDbTaskOutstanding)
			{
				OnStandardProcessStatusChanged("Creating archive database");

				try
				{
					// This call only starts database creation; its completion is polled later,
					// before the database copy. The completed counter is advanced as soon as the
					// start call returns.
					Services.StartCreateIncuCyteDbTask(Spec.ArchiveJobID);
					CompletedTaskUpdateEstimate();
				}
				catch (Exception ex)
				{
					// A failure to start is recorded against the create task and ends the whole
					// job, since the later database copy waits on that task.
					Services.FailCreateIncuCyteDbTask(Spec.ArchiveJobID, ex.GetFullReport());
					OnCatastrophicFailure();
					return;
				}

				if (IsCanceled)
				{
					OnProcessingCanceled();
					return;
				}
			}

			if (Guide.CopyLicenseFilesTaskOutstanding)
			{
				OnStandardProcessStatusChanged("Authorizing archive");

				try
				{
					// The license copy is done, then marked complete with a null error. On any
					// exception it is marked complete with the full error report instead, and the
					// job ends as a catastrophic failure.
					Services.DoCopyLicenseFilesTask(Spec.ArchiveJobID, Spec.ArchiveDir);
					Services.CompleteCopyLicenseFilesTask(Spec.ArchiveJobID, null);
					CompletedTaskUpdateEstimate();
				}
				catch (Exception ex)
				{
					Services.CompleteCopyLicenseFilesTask(Spec.ArchiveJobID, ex.GetFullReport());
					OnCatastrophicFailure();
					return;
				}

				if (IsCanceled)
				{
					OnProcessingCanceled();
					return;
				}
			}

			///Section for Vessel Tasks
			if (Guide.HasOutstandingVesselPhaseTasks)
			{
				///Notify (and log) archive status change.
				if (this.Guide.Status != ArchiveJobStatusCode.ArchivingVessels)
				{
					// Skipped when the job already has this status, as on a resumed run, so the
					// status change is not raised again.
					this.Services.SetStatusArchivingVessels(Spec.ArchiveJobID);
				}

				//CopyScanDir
				if (this.Guide.CopyScanDir.HasRemains)
				{
					// Each copy loop returns early on cancellation and leaves its current task
					// outstanding; the check after it stops the remaining phases from starting.
					this.DoCopyScanDirTasks();

					if (IsCanceled)
					{
						OnProcessingCanceled();
						return;
					}
				}

				//Copy Scan Scan/<Vessel>
				if (this.Guide.CopyScanVesselDir.HasRemains)
				{
					// Vessel scan directories come after the scan directories and before plate
					// maps; a phase runs only while the guide reports remaining tasks of its kind.
					this.DoCopyScanVesselDirTasks();

					if (IsCanceled)
					{
						OnProcessingCanceled();
						return;
					}
				}

				//Copy Get Imaging PlateMap Task
				if (this.Guide.CopyPlateMaps.HasRemains)
				{
					// Plate maps are written from bytes fetched through the services, not copied
					// from a source file path like the other phases.
					this.DoCopyPlateMapTasks();

					if (IsCanceled)
					{
						OnProcessingCanceled();
						return;
					}
				}
			}

			///Section for Job Tasks
			if (Guide.HasOustandingAnalysisJobPhaseTasks)
			{
				///Notify (and log) archive status change.
				if (this.Guide.Status != ArchiveJobStatusCode.ArchivingAnalysisJobs)
				{
					// Same resume rule as the vessel phase: the status is set only when the job is
					// not in it already.
					this.Services.SetStatusArchivingAnalysisJobs(Spec.ArchiveJobID);
				}

				//Copy Job Scan
				if (this.Guide.CopyJobScanDir.HasRemains)
				{
					// Job scan directories, swim directories and job databases run in this order,
					// each followed by its own cancellation check.
					this.DoCopyJobScanDirTasks();

					if (IsCanceled)
					{
						OnProcessingCanceled();
						return;
					}
				}

				//Copy Scan Job Swim Dir Task
				if (Guide.CopySwimDir.HasRemains)
				{
					this.DoCopySwimDirTasks();

					if (IsCanceled)
					{
						OnProcessingCanceled();
						return;
					}
				}

				//Copy Job DB Task
				if (Guide.CopyJobDb.HasRemains)
				{
					// Each job database is copied as a single file pair per task.
					DoCopyJobDbTasks();

					if (IsCanceled)
					{
						OnProcessingCanceled();
						return;
					}
				}
			}

			///Section for Demo Tasks
			DoDemoTasks();

			// Polls the create-database task report until it has a stop time or the stopwatch
			// passes 30 minutes; the database copy below cannot start before creation has stopped.
			CreateIncuCyteDbTaskReport report = Services.GetCreateIncuCyteDbTaskReport(Spec.ArchiveJobID);
			// Used only for the status text: the first pass shows the plain message, later passes
			// append the pass number, for example "(2)", "(3)".
			int creatingWaitPhase = 1;

			while (!report.StopAt.HasValue && sw.TotalElapsed < TimeSpan.FromHours(.5))
			{
				///Progress feedback while waiting for the archive database to be created
				if (creatingWaitPhase == 1)
				{
					OnStandardProcessStatusChanged("Waiting to copy IncuCyteDB");
				}
				else
				{
					OnStandardProcessStatusChanged("Waiting to copy IncuCyteDB ({0})".FormatSafe(creatingWaitPhase));
				}

				// Cancellation is checked after each sleep, so a stop request waits at most about
				// one sleep interval here.
				Thread.Sleep(IncuCyteConstants.Sleeps.ArchiveCreateIcDbTask_msec);

				if (IsCanceled)
				{
					OnProcessingCanceled();
					return;
				}

				report = Services.GetCreateIncuCyteDbTaskReport(Spec.ArchiveJobID);
				++creatingWaitPhase;
			}

			// Still no stop time means the loop ended on the time limit. The create task is failed
			// with the elapsed time in its message, and the job is finalized and finished as
			// failed without a receipt.
			if (!report.StopAt.HasValue)
			{
				OnStandardProcessStatusChanged("Failing IncuCyteDB task for expired timeout");

				string error = "Even after waiting for the max allotted time ({0}) IncuCyteDB.sdf is still not ready.".FormatSafe(
					sw.TotalElapsed.ToFriendlyString());
						
				this.Services.FailCreateIncuCyteDbTask(Spec.ArchiveJobID, error);
				Services.FinalizeArchiveJob(Spec.ArchiveJobID, null, false);
				OnFinished("IncuCyteDB incomplete timeout expired", success: false, receiptNotificationNeeded: false);
				return;
			}

			// Creation stopped but reported an error, so the database is not copied: the copy task
			// is completed with an error pointing to the create task, and the job ends
			// unsuccessfully.
			if (!string.IsNullOrEmpty(report.Error))
			{
				OnStandardProcessStatusChanged("Failing copy IncuCyteDB task for creation error");
				string error = "Copy task failed because create task failed see create task error";
				this.Services.CompleteCopyIncuCyteDbTask(Spec.ArchiveJobID, error);
				Services.FinalizeArchiveJob(Spec.ArchiveJobID, null, false);
				OnFinished("IncuCyteDB create failed.", success: false, receiptNotificationNeeded: false);
				return;
			}

			OnStandardProcessStatusChanged("Copying IncuCyteDB");

			try
			{
				// Any exception from the copy marks the copy task complete with the error report,
				// finalizes the job with no size and finishes it as failed without notification.
				Services.DoCopyIncuCyteDbTask(Spec.ArchiveJobID, Spec.ArchiveDir);
				Services.CompleteCopyIncuCyteDbTask(Spec.ArchiveJobID, null);
				CompletedTaskUpdateEstimate();
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				Services.CompleteCopyIncuCyteDbTask(Spec.ArchiveJobID, ex.GetFullReport());
				Services.FinalizeArchiveJob(Spec.ArchiveJobID, null, false);
				OnFinished("IncuCyteDB copy failed.", success: false, receiptNotificationNeeded: false);
				return;
			}

			///Check for a failure of drive space.
			///(It really doesn't matter which copy failed).
			FileCopyFailedEventArgs failure = this.CopierTracker.Failures.FirstOrDefault();
			if (failure != null && failure.Error != null && failure.Error.IsInsufficientDriveSpace())
			{
				throw new InsufficientArchiveSpaceException();
			}

			if (Guide.CreateCopyCreationLogTaskOutstanding)
			{
				OnStandardProcessStatusChanged("Creating Creation Log");

				try
				{
					// The log task is completed with null on success or with the error report on
					// failure; in both cases processing continues to finalization.
					Services.DoCreateCopyCreationLogTask(Spec.ArchiveJobID, Spec.ArchiveDir);
					Services.CompleteCreateCopyCreationLogTask(Spec.ArchiveJobID, null);
					CompletedTaskUpdateEstimate();
				}
				catch (Exception ex)
				{
					Services.CompleteCreateCopyCreationLogTask(Spec.ArchiveJobID, ex.GetFullReport());
					//not treated as a catastrophic failure.
				}

				if (IsCanceled)
				{
					OnProcessingCanceled();
					return;
				}
			}

			///Take the size which should include previously uploaded ArchiveJobAuthorizationFiles.zip files
			long? actualSize_bytes = null;

			try
			{
				// Measured after all copies are done. If measuring throws, the error is traced and
				// FinalizeArchiveJob receives null instead of a size.
				actualSize_bytes = Solletra.IO.SnIO.GetDirSize_bytes(Spec.ArchiveDir, true);
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
			}

			// The third argument is false here, as on every finish path except insufficient drive
			// space.
			Services.FinalizeArchiveJob(Spec.ArchiveJobID, actualSize_bytes, false);
			///Writes the archive header file.
			ArchiveHeaderFile archHeader = ArchiveHeaderFile.CreateFromArchiveDir(Spec.ArchiveDir);
			// The header is built from the archive folder contents and saved after finalization,
			// as the last file this method writes on a successful run.
			archHeader.SaveArchiveHeaderFile();
			// Uses the start-of-run snapshot rather than CompletedTaskCount, with the current
			// local time in the general short date-time pattern.
			OnStatusChanged(
				"{0} task(s) completed at {1}".FormatSafe(OustandingTaskCountAtStart, DateTime.Now.ToString("g"))
			);
			bool receiptNotificationNeeded = true;
			bool success = true;
			string msg = "Finished '{0}'".FormatSafe(processorName);
			// Success path: the receipt notification is requested.
			OnFinished(msg, success: success, receiptNotificationNeeded: receiptNotificationNeeded);
		}

		/// <summary>
		/// Deletes the job through the web service unless WorkingForSR is set, then hands off to
		/// the filesystem cleanup, which also raises the finishing event. Requires Spec to be
		/// loaded, which holds for every caller.
		/// </summary>
		private void OnProcessingCanceled()
		{
			string processorName = new DirectoryInfo(Spec.ArchiveDir).Name;

			if (!WorkingForSR)
			{
				///Call the web service to delete the job
				Services.DeleteViaClientArchiveJobForClosedProcessor(Spec.ArchiveJobID, processorName);
			}

			// Cleanup runs whether or not the web-service delete was made.
			CleanUpFilesystemAfterArchiveJobDelete();
		}

		private void CleanUpFilesystemAfterArchiveJobDelete()
		{
			// The services decide whether local files should be removed; when they say no, the job
			// is still finished as deleted and successful.
			if (Services.ShouldCleanupAfterArchiveJob(Spec.ArchiveJobID))
			{
				OnCleanupBegin(IncuCyteConstants.BeginArchiveJobCleanupMessage);

				// The local archive folder is deleted before the server staging directory. A
				// failure in either stops the cleanup, reports it and finishes the job
				// unsuccessfully, returning before the "deleted" finish below so that only one
				// finish is raised.
				try
				{
					///Cleanup File Archive Dir on File System
					Solletra.IncuCyte.Models.Domain.Archiving.IO.ArchIO.DeleteLocalArchiveByArchDir(Spec.ArchiveDir);
					///Cleanup Server Staging Directory for this Job
					Services.CleanUpStagingDir(Spec.ArchiveJobID);
				}
				catch (Exception ex)
				{
					SnTrace.WriteLine(ex);
					OnCleanupEnd("Archive job cleanup failed");
					OnFinished("Archive job cleanup failed", success: false, receiptNotificationNeeded: false);
					return;
				}

				// Reached only when both deletions succeeded.
				OnCleanupEnd(IncuCyteConstants.EndArchiveJobCleanupMessage);
			}

			OnFinished("Archive Job deleted.", success: true, receiptNotificationNeeded: false);
		}

		/// <summary>
		/// Finalizes with no size and the third argument false, then finishes unsuccessfully
		/// without notification. Every caller runs after the spec is loaded, which this method
		/// needs for the job id.
		/// </summary>
		private void OnCatastrophicFailure()
		{
			Services.FinalizeArchiveJob(Spec.ArchiveJobID, null, false);
			OnFinished("Catastrophic Failure", success: false, receiptNotificationNeeded: false);
		}

		/// <summary>
		/// The only finish path that passes true as FinalizeArchiveJob's third argument.
		/// </summary>
		private void OnInsufficientDriveSpace()
		{
			Services.FinalizeArchiveJob(Spec.ArchiveJobID, null, true);
			OnFinished("Insufficient Drive Space", success: false, receiptNotificationNeeded: false);
		}

		/// <summary>
		/// Reached when a fetched task reports its job as deleted. The web-service delete in
		/// OnProcessingCanceled is skipped; only the filesystem cleanup and its finish run.
		/// </summary>
		private void OnArchiveJobDeleted()
		{
			CleanUpFilesystemAfterArchiveJobDelete();
		}

		/// <summary>
		/// Pull loop: the services return the next outstanding task, or null when none remain. Each
		/// task is copied in full and then completed with its per-file failure messages, so single
		/// file failures do not stop the loop. Only insufficient space, a deleted job, failed
		/// database creation (all thrown) or cancellation end it early.
		/// </summary>
		private void DoCopyScanDirTasks()
		{
			// The first task is fetched before the loop and the next one at its end, so a null
			// from the services ends the loop.
			CopyScanDirTask task = Services.GetNextCopyScanDirTask(Spec.ArchiveJobID);

			while (task != null && !IsCanceled)
			{
				// Throws on flags carried by the fetched task, before any file of it is copied;
				// the exception unwinds to Process.
				AssertCreateIcDbTaskNotFailedOrJobDeleted(task);
				OnStandardProcessStatusChanged("Scans");
				IEnumerable<SourceFileNameDestinationFileName> uriPairs =
					UriPairCollector.CopyScanDirTask(task.ScanDateTime.ToDateTime(), task.RelativeFileNames);
				// failureMessages is a deferred query over the tracker's Failures, so it is handed
				// to the complete call below before the next task's CopyFiles clears the tracker.
				IEnumerable<string> failureMessages = CopyFiles(uriPairs);

				if (this.IsInsufficientDriveSpace)
				{
					throw new InsufficientArchiveSpaceException();
				}

				if (IsCanceled)
				{////if a copy was cancelled leave task out standing.
					return;
				}

				// Completed even when some files failed, so the server records the messages and
				// the task is not retried in a later run.
				Services.CompleteCopyScanDirTask(task, failureMessages);
				// Keeps the in-memory guide in step with the completions reported to the server.
				this.Guide.CopyScanDir.Remaining--;
				CompletedTaskUpdateEstimate();

				if (IsCanceled)
				{
					return;
				}

				task = Services.GetNextCopyScanDirTask(Spec.ArchiveJobID);
			}
		}

		/// <summary>
		/// A deleted job is checked first, so a task flagged both ways is handled as deleted and
		/// leads to cleanup rather than a catastrophic failure.
		/// </summary>
		private void AssertCreateIcDbTaskNotFailedOrJobDeleted(ArchiveJobTask task)
		{
			if (task.IsJobDeleted)
			{
				throw new ArchiveJobDeletedException();
			}

			if (task.CreateIncuCyteDbTaskFailed)
			{
				throw new CreateIncuCyteDbTaskFailedException();
			}
		}

		private void DoCopyScanVesselDirTasks()
		{
			// Same pull, copy and complete loop as the scan directories, with the vessel id added
			// when building the file pairs.
			CopyScanVesselDirTask task = Services.GetNextCopyScanVesselDirTask(Spec.ArchiveJobID);

			int processingPhase = 1;
			// Read once before the loop while Remaining is decremented inside it, so the
			// denominator stays fixed: with 5 remaining, the status reads 1/5, 2/5 and so on up to
			// 5/5.
			int processingPhaseTotal = this.Guide.CopyScanVesselDir.Remaining; //(phases are a fixed length for given counts)

			while (task != null && !IsCanceled)
			{
				AssertCreateIcDbTaskNotFailedOrJobDeleted(task);
				string vesselDesc = "Vessel scans ({0}/{1})".FormatSafe(processingPhase, processingPhaseTotal);
				OnStandardProcessStatusChanged(vesselDesc);

				IEnumerable<SourceFileNameDestinationFileName> uriPairs =
					UriPairCollector.CopyScanVesselDirTask(task.ScanDateTime.ToDateTime(),
					task.VesselID,
					task.RelativeFileNames);
				IEnumerable<string> failureMessages = CopyFiles(uriPairs);

				if (this.IsInsufficientDriveSpace)
				{
					throw new InsufficientArchiveSpaceException();
				}

				if (IsCanceled)
				{////if a copy was cancelled leave task out standing.
					return;
				}

				Services.CompleteCopyScanVesselDirTask(task, failureMessages);
				this.Guide.CopyScanVesselDir.Remaining--;
				CompletedTaskUpdateEstimate();

				if (IsCanceled)
				{
					return;
				}

				++processingPhase;
				task = Services.GetNextCopyScanVesselDirTask(Spec.ArchiveJobID);
			}
		}

		private void DoCopyPlateMapTasks()
		{
			// One WebClient serves every plate-map upload in this call and is disposed when the
			// loop ends. The upload command is wrapped in a retrying executer that uses the
			// copier's upload retry settings.
			using (WebClient wc = new WebClient())
			{
				WebClientUploadDataCommand uploadCmd = new WebClientUploadDataCommand(wc);
				RetryingCommandExecuter copyCmd = new RetryingCommandExecuter(uploadCmd, Copier.UploadRetrySpec);

				// Fetched after the web client and retry wrapper are set up, so an empty task list
				// still creates and disposes them.
				CopyPlateMapTask task = Services.GetNextCopyPlateMapTask(Spec.ArchiveJobID);

				int processingPhase = 1;
				int processingPhaseTotal = this.Guide.CopyPlateMaps.Remaining; //(phases are a fixed length for given counts)

				// Resolves the archive's plate-map folder, under which each plate map's bytes file
				// is placed by its id.
				SpecialIO arch = SpecialIO.CreateForArchive(Spec.ArchiveDir);
				while (task != null && !IsCanceled)
				{
					AssertCreateIcDbTaskNotFailedOrJobDeleted(task);
					string vesselDesc = "Plate Maps ({0}/{1})".FormatSafe(processingPhase, processingPhaseTotal);
					OnStandardProcessStatusChanged(vesselDesc);

					string failureMessage = null;

					///Check if the bytes file does not already exists.
					string localBytesPathFileName = PlateMapRepository.FormPlateMapBytesPathFileName(task.PlateMapID);
					// The id-based relative name is combined with the plate-map folder to give an
					// absolute path, which the file URI below needs.
					string fullLocalBytesPathFileName = Path.Combine(arch.Folders.PlateMaps, localBytesPathFileName);
					FileInfo fiByteFile = new FileInfo(fullLocalBytesPathFileName);

					///If this task was processed previously (on another ArchiveJobProcessor) then do nothing.
					///(We have duplicate plate maps often because passages are present as plate maps).
					if (!fiByteFile.Exists)
					{
						// An existing bytes file skips this whole block, so failureMessage stays
						// null and the task is completed as a success.
						PlateMapState plateMapState = null;
						Exception writeException = null;
						Exception readException = null;

						try
						{
							// A fetch exception is kept in readException so the failure message
							// can carry its full report.
							plateMapState = Services.GetPlateMapState(task.PlateMapID);
						}
						catch (Exception ex)
						{
							SnTrace.WriteLine(ex);
							readException = ex;
						}

						// Three outcomes: the state was fetched (create the folder, then write),
						// the fetch threw (report the exception) or the fetch returned null
						// (report the id). failureMessage stays null only when the write succeeds
						// or the file already existed.
						if (plateMapState != null)
						{
							///Create the directory if it does not already exists
							try
							{
								DirectoryInfo dirInfo = fiByteFile.Directory;
								if (!dirInfo.Exists)
								{
									dirInfo.Create();
								}
							}
							catch (Exception ex)
							{
								SnTrace.WriteLine(ex);
								// Setting writeException skips the write attempt below for this
								// plate map.
								writeException = ex;

								failureMessage = "Failed creating directory to hold PlateMap ({0}). Error: {1}"
									.FormatSafe(fullLocalBytesPathFileName, writeException.GetFullReport());
							}

							if (writeException == null)
							{
								try
								{
									// The bytes are written by uploading them to a file URI built
									// from the absolute local path, using the copier's upload
									// method, through the retrying executer.
									uploadCmd.Uri = new System.Uri(fullLocalBytesPathFileName);
									uploadCmd.UploadMethod = Copier.UploadMethod;
									uploadCmd.Bytes = plateMapState.Bytes;
									copyCmd.Execute();
								}
								catch (Exception ex)
								{
									SnTrace.WriteLine(ex);
									failureMessage = "Failed writing PlateMap ID={0}. Error: {1}"
										.FormatSafe(task.PlateMapID, ex.GetFullReport());
								}
							}
						}
						else if (readException != null)
						{
							// Reached only when the fetch threw; the null-state branch below
							// covers a fetch that returned nothing.
							failureMessage = "Got error downloading PlateMap ID = {0}. Error: {1}"
								.FormatSafe(task.PlateMapID, readException.GetFullReport());
						}
						else
						{
							failureMessage = "Got a null downloading PlateMapState for ID = " + task.PlateMapID.ToString();
						}
					}

					// Unlike the other loops this one uses break, which leaves the using block and
					// disposes the WebClient; the task stays outstanding either way.
					if (IsCanceled)
					{////if a copy was cancelled leave task out standing.
						break;
					}

					// Completed even when failureMessage is set, so one bad plate map is recorded
					// and the loop moves on to the next.
					Services.CompleteCopyPlateMapTask(task, failureMessage);
					this.Guide.CopyPlateMaps.Remaining--;
					CompletedTaskUpdateEstimate();

					if (IsCanceled)
					{
						return;
					}

					++processingPhase;
					task = Services.GetNextCopyPlateMapTask(Spec.ArchiveJobID);
				}
			}
		}

		/// <summary>
		/// Same pull, copy and complete loop as the vessel scans, with the job id and scan time
		/// used to build the file pairs.
		/// </summary>
		private void DoCopyJobScanDirTasks()
		{
			CopyJobScanDirTask task = Services.GetNextCopyJobScanDirTask(Spec.ArchiveJobID);
			int processingPhase = 1;
			int processingPhaseTotal = this.Guide.CopyJobScanDir.Remaining; //(phases are a fixed length for given counts)

			while (task != null && !IsCanceled)
			{
				AssertCreateIcDbTaskNotFailedOrJobDeleted(task);

				string desc = "Analysis scan artifacts ({0}/{1})".FormatSafe(processingPhase, processingPhaseTotal);

				OnStandardProcessStatusChanged(desc);

				// Failures are read back as a deferred query over the tracker, as in the scan
				// loop, and consumed by the complete call before the next batch.
				IEnumerable<SourceFileNameDestinationFileName> uriPairs =
					UriPairCollector.CopyJobScanDirTask(task.JobID, task.ScanDateTime.ToDateTime(), task.RelativeFileNames);
				IEnumerable<string> failureMessages = CopyFiles(uriPairs);

				if (this.IsInsufficientDriveSpace)
				{
					throw new InsufficientArchiveSpaceException();
				}

				if (IsCanceled)
				{////if a copy was cancelled leave task out standing.
					return;
				}

				Services.CompleteCopyJobScanDirTask(task, failureMessages);
				this.Guide.CopyJobScanDir.Remaining--;
				CompletedTaskUpdateEstimate();

				if (IsCanceled)
				{
					return;
				}

				++processingPhase;
				task = Services.GetNextCopyJobScanDirTask(Spec.ArchiveJobID);
			}
		}

		/// <summary>
		/// Same loop shape, with pairs built from the job id and relative file names only; the
		/// status text has no counter.
		/// </summary>
		private void DoCopySwimDirTasks()
		{
			CopySwimDirTask task = this.Services.GetNextCopySwimDirTask(Spec.ArchiveJobID);

			while (task != null && !IsCanceled)
			{
				AssertCreateIcDbTaskNotFailedOrJobDeleted(task);
				this.OnStandardProcessStatusChanged("Scratch Wound Analysis scan artifacts");
				IEnumerable<SourceFileNameDestinationFileName> uriPairs =
					this.UriPairCollector.CopySwimDirTask(task.JobID, task.RelativeFileNames);
				IEnumerable<string> failureMessages = this.CopyFiles(uriPairs);

				if (this.IsInsufficientDriveSpace)
				{
					throw new InsufficientArchiveSpaceException();
				}

				if (this.IsCanceled)
				{////if a copy was cancelled leave task out standing.
					return;
				}

				this.Services.CompleteCopySwimDirTask(task, failureMessages);
				this.Guide.CopySwimDir.Remaining--;
				this.CompletedTaskUpdateEstimate();

				if (this.IsCanceled)
				{
					return;
				}

				task = this.Services.GetNextCopySwimDirTask(Spec.ArchiveJobID);
			}
		}

		/// <summary>
		/// Each job database task copies one file pair.
		/// </summary>
		private void DoCopyJobDbTasks()
		{
			CopyJobDbTask task = this.Services.GetNextCopyJobDbTask(Spec.ArchiveJobID);

			while (task != null && !IsCanceled)
			{
				AssertCreateIcDbTaskNotFailedOrJobDeleted(task);
				OnStandardProcessStatusChanged("Analysis databases");
				SourceFileNameDestinationFileName uriPair = UriPairCollector.CopyJobDbTask(task.JobID);
				// FirstOrDefault turns the failure list into a single message, or null when the
				// copy recorded no failure.
				string failureMessage = CopyFiles(new[] { uriPair }).FirstOrDefault();
				if (this.IsInsufficientDriveSpace)
				{
					throw new InsufficientArchiveSpaceException();
				}

				if (IsCanceled)
				{////if a copy was cancelled leave task out standing.
					return;
				}

				Services.CompleteCopyJobDbTask(task, failureMessage);
				this.Guide.CopyJobDb.Remaining--;
				CompletedTaskUpdateEstimate();

				if (IsCanceled)
				{
					return;
				}

				task = Services.GetNextCopyJobDbTask(Spec.ArchiveJobID);
			}
		}

		/// <summary>
		/// Runs only for demo specs; writes the build and device-detail text files into the archive
		/// folder.
		/// </summary>
		private void DoDemoTasks()
		{
			if (!this.Spec.IsDemo)
			{
				return;
			}

			ExposedForTest.Demo_Write_IncuCyteBuilt_txt_And_DevDetail_txt(Spec.ArchiveDir);
		}

		/// <summary>
		/// Clears the tracker before queueing, so Failures and IsInsufficientDriveSpace describe
		/// only this batch. The returned sequence is lazy and is read when enumerated, so callers
		/// consume it before the next call clears the tracker.
		/// </summary>
		private IEnumerable<string> CopyFiles(IEnumerable<SourceFileNameDestinationFileName> uriPairs)
		{
			this.CopierTracker.Clear();
			Copier.AddRange(uriPairs);
			Copier.Copy(true, FilesCopierFileHandlingTypeCode.Normal);

			return this.CopierTracker.Failures
				.Select(e => e.Description);
		}

		/// <summary>
		/// Only advances the counter that OnStandardProcessStatusChanged reads; it is called once
		/// for each task completed in this run.
		/// </summary>
		private void CompletedTaskUpdateEstimate()
		{
			++this.CompletedTaskCount;
		}

		/// <summary>
		/// Example: with 10 outstanding at start and 3 completed, currentTaskNumber is 4 and
		/// remainingCount is 7, giving "4", its Suffix() text, then " task (7 remaining):
		/// Scans...". The remaining count includes the task now being worked on.
		/// </summary>
		protected void OnStandardProcessStatusChanged(string activity)
		{
			///Current = completed + 1.
			int currentTaskNumber = this.CompletedTaskCount + 1;
			int remainingCount = this.OustandingTaskCountAtStart - this.CompletedTaskCount;

			this.OnStatusChanged(
				(currentTaskNumber).ToString() +
				currentTaskNumber.Suffix() +
				" task (" +
				remainingCount +
				" remaining)" +
				": " +
				activity +
				"..."
			);
		}

		/// <summary>
		/// Tells the shared job code that this processor handles an archive job.
		/// </summary>
		public override JobCommonBaseTypeCode JobCommonType { get { return JobCommonBaseTypeCode.ArchiveJob; } }

		/// <summary>
		/// Public static helpers, so the demo file writers can be called without a running
		/// processor.
		/// </summary>
		public static class ExposedForTest
		{
			/// <summary>
			/// Uses the executing assembly's version for both files, and a software-update date one
			/// year after the current local time for the device-details file.
			/// </summary>
			public static void Demo_Write_IncuCyteBuilt_txt_And_DevDetail_txt(string demoDir)
			{
				SpecialIO arch = SpecialIO.CreateForArchive(demoDir);

				IncuCyteVersion swVer = new IncuCyteVersion(Assembly.GetExecutingAssembly().GetName().Version.ToString());
				Demo_Write_IncuCyteBuild_txt(arch.Files.IncuCyteBuild, swVer);

				DateTime updateUntil = DateTime.Now.AddYears(1);
				Demo_Write_DevDetails_txt(arch.Files.DeviceDetails, swVer, updateUntil);
			}

			/// <summary>
			/// The version is normalized first, then the parent folder is created if missing, then
			/// the version description is written as the whole file.
			/// </summary>
			public static void Demo_Write_IncuCyteBuild_txt(string path, IncuCyteVersion swVer)
			{
				swVer = EnsureVersion(swVer);

				FileInfo fi = new FileInfo(path);
				if (!fi.Directory.Exists)
				{
					fi.Directory.Create();
				}

				IncuCyteFile.Write(path, swVer.Description, false);
			}

			private static IncuCyteVersion EnsureVersion(IncuCyteVersion v)
			{
				if (!v.IsProductionRelease)
				{
					return new IncuCyteVersion(string.Format("{0}.1.{1}.{2}", v.Details.Major, v.Details.Build, v.Details.Revision));
				}

				return v;
			}

			/// <summary>
			/// Builds the device-details text from fixed sample lines padded with trailing spaces.
			/// The normalized version is put into the controller, interop, web service and job
			/// processor lines and its major number into the firmware, library and motion
			/// controller lines; the update line comes from LicensesReport for
			/// softwareUpdatesUntil.
			/// </summary>
			public static void Demo_Write_DevDetails_txt(string path, IncuCyteVersion swVer, DateTime softwareUpdatesUntil)
			{
				swVer = EnsureVersion(swVer);
				String updateDesc = LicensesReport.GetControllerUpdateDescription(softwareUpdatesUntil);

				string[] lines = {
					"IncuCyte Controller Version:  " +
					swVer.Description +
					"                                                                                                                       ",
					string.Format("Firmware Version:             {0}.1.0.0                                                                                                               ",
					swVer.Details.Major),
					"Interop Assembly Version:     " +
					swVer.Details.ToString() +
					"                                                                                                                ",
					"Web Service Version:          " +
					swVer.Details.ToString() +
					"                                                                                                                ",
					string.Format("Solletra C++ Library Version:    {0}.1.0.0                                                                                                               ",
					swVer.Details.Major),
					"Job Processor Version:        " +
					swVer.Details.ToString() +
					"                                                                                                                ",
					string.Format("Motion Controller Version:    {0}.1.0                                                                                                                ",
					swVer.Details.Major),
					"Drive Image Version:          N/A                                                                                                                                        ",
					"--                                                                                                                                                                       ",
					"Device Name: IncuCyte                                                                                                                                               ",
					"Serial Numbers (Gantry / Controller): 59EMO / 5DEMO                                                                                                                      ",
					"--                                                                                                                                                                       ",
					"Licensing: Scratch Wound = Yes                                                                                                                                           ",
					"           Chemotaxis (Top/Bot) = Yes                                                                                                                                    ",
					"           Spheroid = Yes                                                                                                                                                ",
					"           Neuronal Activity = Yes                                                                                                                                       ",
					"           Angiogenesis = Yes                                                                                                                                            ",
					"           NeuroTrack = Yes                                                                                                                                              ",
					"           Cell-by-Cell = Yes                                                                                                                                            ",
					"           " +
					updateDesc +
					"                                                                                                                                                  ",
					"Participate in Analysis Job Processing: Yes                                                                                                                              ",
					"--                                                                                                                                                                       ",
					"Imaging Specifications:                                                                                                                                                  ",
					"  20x:                                                                                                                                                                   ",
					"      Image Resolution:  0.62 microns/pixel                                                                                                                              ",
					"          Image Format:  1408 x 1040 pixels                                                                                                                              ",
					"         Field of View:  0.88 x 0.65 mm                                                                                                                                  ",
					"  10x:                                                                                                                                                                   ",
					"      Image Resolution:  1.24 microns/pixel                                                                                                                              ",
					"          Image Format:  1408 x 1040 pixels                                                                                                                              ",
					"         Field of View:  1.75 x 1.29 mm                                                                                                                                  ",
					"  4x:                                                                                                                                                                    ",
					"      Image Resolution:  2.82 microns/pixel                                                                                                                              ",
					"          Image Format:  1536 x 1152 pixels                                                                                                                              ",
					"         Field of View:  4.34 x 3.25 mm                                                                                                                                  ",
					"--                                                                                                                                                                       ",
					"Optical Module Configuration:                                                                                                                                             ",
					"  Green/Red 4614                                                                                                                                                         ",
					"  Part Number: 9500-4614 [Rev 00A]                                                                                                                                       ",
					"  Mfg Date: 08/11/2016 15:30                                                                                                                                             ",
					"  Notch Passband: [565,605] nm                                                                                                                                           ",
					"  Short-pass high cutoff: 500 nm                                                                                                                                         ",
					"  Green:                                                                                                                                                                 ",
					"    Emission Wavelength: 524 nm;  Passband: [504,544] nm                                                                                                                 ",
					"    Excitation Wavelength: 460 nm;  Passband: [440,480] nm                                                                                                               ",
					"    Excitation Current: 1.1 A;  Bounds: [0.1,1.3] A                                                                                                                      ",
					"    LED Voltage Bounds: [0.75,5.2] V                                                                                                                                     ",
					"  Red:                                                                                                                                                                   ",
					"    Emission Wavelength: 635 nm;  Passband: [625,705] nm                                                                                                                 ",
					"    Excitation Wavelength: 585 nm;  Passband: [565,605] nm                                                                                                               ",
					"    Excitation Current: 0.9 A;  Bounds: [0.1,1.3] A                                                                                                                      ",
					"    LED Voltage Bounds: [0.75,5.2] V                                                                                                                                     ",
					"--                                                                                                                                                                       ",
					"Camera Type:              Basler Ace 1920-155um                                                                                                                          ",
					"Camera Serial Number:     12345678                                                                                                                                       ",
					"Camera Model Name:        acA1920-155umEBS                                                                                                                               ",
					"Camera Device Version:    106893-08                                                                                                                                      ",
					"Camera Firmware Version:  106893-08;U;acA1920_155uEBS;V1.0-2;0                                                                                                           ",
					"Pylon API Version:        5.0.0.6150                                                                                                                                     ",
					"--                                                                                                                                                                       ",
					"Last Spatial Calibration:                                                                                                                                                ",
					"  20x:                                                                                                                                                                   ",
					"    Front Tray: 11/02/2016 04:02 PM                                                                                                                                      ",
					"    Middle Tray: 11/02/2016 03:14 PM                                                                                                                                     ",
					"    Rear Tray: 11/02/2016 03:30 PM                                                                                                                                       ",
					"  10x:                                                                                                                                                                   ",
					"    Front Tray: 11/02/2016 04:02 PM                                                                                                                                      ",
					"    Middle Tray: 11/02/2016 03:14 PM                                                                                                                                     ",
					"    Rear Tray: 11/02/2016 03:30 PM                                                                                                                                       ",
					"  4x:                                                                                                                                                                    ",
					"    Front Tray: 11/02/2016 04:02 PM                                                                                                                                      ",
					"    Middle Tray: 11/02/2016 03:14 PM                                                                                                                                     ",
					"    Rear Tray: 11/02/2016 03:30 PM                                                                                                                                       ",
					"                                                                                                                                                                         ",
					"Last Fluorescence Calibration [for current Optical Module]:                                                                                                               ",
					"  20x:  11/10/2016 12:14 PM                                                                                                                                              ",
					"  10x:  11/10/2016 12:15 PM                                                                                                                                              ",
					"  4x:  11/10/2016 12:16 PM                                                                                                                                               ",
					"                                                                                                                                                                         ",
					"Last Optics Test [for current Optical Module]:                                                                                                                            ",
					"  20x:  11/02/2016 03:57 PM                                                                                                                                              ",
					"  10x:  11/02/2016 03:57 PM                                                                                                                                              ",
					"  4x:  11/02/2016 03:57 PM                                                                                                                                               ",
					"--                                                                                                                                                                       ",
					"Misc Gantry Hardware Info:                                                                                                                                               ",
					"  Type=1, ID=0 [44.0 mm/rev belts]                                                                                                                                       ",
					"--                                                                                                                                                                       ",
					"IncuCyte Controller:                                                                                                                                                     ",
					"  Computer Name: IC5DEMO.yourdomain.com                                                                                                                                  ",
					"  Motherboard Manufacturer: Supermicro                                                                                                                                   ",
					"  Motherboard Model: X10DRL-i                                                                                                                                            ",
					"  Motherboard Serial Number: 123456789ABC                                                                                                                                ",
					"  IncuCyte ID: 1234567890abcdefghiJkl==                                                                                                                                  ",
					"  CPU: Intel(R) Xeon(R) CPU E5-2640 v3 @ 2.60GHz                                                                                                                         ",
					"    2 CPUs, 8 Cores/CPU                                                                                                                                                  ",
					"  Network IP Address: 192.168.51.57                                                                                                                                      ",
					"  Network MAC Address: 12-34-56-78-9A-BC                                                                                                                                 ",
					"  Physical Memory (RAM): 47.9 GB                                                                                                                                         ",
					"  RAID Information:                                                                                                                                                      ",
					"    Capacity: 16.37 TB                                                                                                                                                   ",
					"    Free space: 14.10 TB                                                                                                                                                 ",
					"    Physical Drives: 4                                                                                                                                                   ",
					"    Current Cache Policy: Code=RWTD; Read Ahead Always; WriteThrough; Direct I/O                                                                                         ",
					"    Disk Cache Policy: Enabled                                                                                                                                           ",
					"    Product Name = AVAGO MegaRAID SAS 9380-4i4e                                                                                                                          ",
					"    Serial Number = 123456789                                                                                                                                            ",
					"    Mfg. Date = 01/15/16                                                                                                                                                 ",
					"    FW Package Build = 24.15.0-0016                                                                                                                                      ",
					"    BIOS Version = 6.31.03.0_4.17.08.00_0x06140200                                                                                                                       ",
					"    FW Version = 4.650.00-6121                                                                                                                                           ",
					"    Driver Name = megasas2.sys                                                                                                                                           ",
					"    Driver Version = 6.709.12.00                                                                                                                                         ",
					"    Device Interface = SAS-12G                                                                                                                                           ",
					"    Drive Groups = 1                                                                                                                                                     ",
					"    Virtual Drives = 1                                                                                                                                                   ",
					"    Physical Drives = 4                                                                                                                                                  ",
					"  Locale Information:                                                                                                                                                    ",
					"    Decimal Symbol: .                                                                                                                                                    ",
					"    Digit Grouping Symbol: ,                                                                                                                                             ",
					"    Digit Grouping: 3                                                                                                                                                    ",
					"    First Day Of Week: Sunday                                                                                                                                            ",
					"    Format: English (United States)                                                                                                                                      ",
					"    ISO Language Name: en                                                                                                                                                ",
					"    Long Date: dddd, MMMM d, yyyy                                                                                                                                        ",
					"    Long Time: h:mm:ss tt                                                                                                                                                ",
					"    Name: en-US                                                                                                                                                          ",
					"    Negative Number Format: -n                                                                                                                                           ",
					"    Negative Number Symbol: -                                                                                                                                            ",
					"    Short Date: M/d/yyyy                                                                                                                                                 ",
					"    Short Time: h:mm tt                                                                                                                                                  ",
					"    Standard Digits: 0123456789                                                                                                                                          ",
					"    Time Zone Name: Eastern Standard Time                                                                                                                                ",
					"    UTC Offset: -05:00:00                                                                                                                                                ",
					"--                                                                                                                                                                       ",
					"CPU type: Processor supports Advanced Vector Extensions instruction set                                                                                                  ",
					"  Features: MMX technology; SSE; SSE2; SSE3; SSSE3; MOVBE instr; SSE4.1; SSE4.2; AVX; AVX enabled by OS; AES; PCLMULQDQ instr; Read Rndm Nmbr instr; FLOAT16 instr; AVX2;",
					"IPP ImgProc: ippIP AVX2 (l9) 8.1.1 (r42291)                                                                                                                              ",
					"  Version: 8.1.1.42291 (Apr 10 2014)                                                                                                                                     ",
					"  Target CPU: Optimized for AVX2                                                                                                                                         ",
					"IPP CompVis: ippCV AVX2 (l9) 8.1.1 (r42291)                                                                                                                              ",
					"  Version: 8.1.1.42291 (Apr 10 2014)                                                                                                                                     ",
					"  Target CPU: Optimized for AVX2                                                                                                                                         ",
					"IPP SigProc: ippSP AVX2 (l9) 8.1.1 (r42291)                                                                                                                              ",
					"  Version: 8.1.1.42291 (Apr 10 2014)                                                                                                                                     ",
					"  Target CPU: Optimized for AVX2                                                                                                                                         ",
					"--                                                                                                                                                                       ",
					"MKL Version: v11.1, Update 3                                                                                                                                             ",
					"MKL Build: MKL Processor Opt: Intel(R) Advanced Vector Extensions 2 (Intel(R) AVX2) enabled processors                                                                   ",
					"MKL Product Status: Product                                                                                                                                              ",
					"MKL Platform: Intel(R) 64 architecture                                                                                                                                   ",
					"--                                                                                                                                                                       ",
					".NET Framework [controller]: v2.0 SP2, v3.0 SP2, v3.5 SP1, v4.6.00079                                                                                                    ",
					"--                                                                                                                                                                       "
				};

				// Joined with the platform newline, so no newline follows the last line.
				string text = string.Join(Environment.NewLine, lines);

				// The parent folder is created if missing before writing, as for the build file.
				FileInfo fi = new FileInfo(path);
				if (!fi.Directory.Exists)
				{
					fi.Directory.Create();
				}
				IncuCyteFile.Write(path, text, false);
			}
		}
	}
}
