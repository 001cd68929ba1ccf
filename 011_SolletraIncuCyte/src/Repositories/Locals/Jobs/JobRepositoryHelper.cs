/*
 * Finalizes jobs once their tasks are done and records scan artifact sizes. When a task finishes,
 * HandleJobTaskFinished records the scan folder size if all tasks for that scan are done. If the
 * job then has no incomplete tasks at all, it finalizes the job under the job's status-change
 * lock. Finalizing sets the status to Complete or CompleteWithErrors and sets open-ended child
 * jobs that were already complete back to Continuing.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IO;
using Solletra;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs
{
  // Shared logic between JobRepository and JobTypeRepository.

  public class JobRepositoryHelper : LocalRepository
  {
    /// <summary>
    /// These are per-job locks shared with the other job repositories; the status-change lock stops
    /// two finalizations of the same job from running at once.
    /// </summary>
    JobRepositoryLockSet Locks;

    public JobRepositoryHelper(LocalRepositorySet aRepositorySet, JobRepositoryLockSet aLocks) : base(aRepositorySet)
    {
      SnAssert.NotNull(aLocks);

      Locks = aLocks;
    }

    // Does not perform data re-ID
    public void SetJobStatus(JobStatusTypeCode status, AlysJob j)
    {
      j.AlysJobStatusID = status.Convert();
      // CompletedAt is stamped with local time for any status passed in, not only for final ones.
      j.CompletedAt = DateTime.Now;
    }

    // Called when no tasks for a job were created.  (The normal task complete process won't trigger.)
    public void EnsureTasklessJobFinalized(int jobID)
    {
      lock(Locks.GetJobStatusChangeLock(jobID))
      {
        // Job will be absent if no write lock is established for PerformPendingDataChanges().
        var j = RepositorySet.Jobs.TableWrap.GetProcessPendingJob(jobID);
        // Without a pending job row there is nothing to finalize, so the method returns and no
        // status changes.
        if (j == null)
          return;

        // A single failed task turns Complete into CompleteWithErrors.
        var status = HasFailedJobTasks(jobID) ? JobStatusTypeCode.CompleteWithErrors : JobStatusTypeCode.Complete;
        SetJobStatus(status, j);

        // Children are resumed inside the same lock, after the parent's status has been set.
        ContinueOpenEndedChildJobs(j);
      }
    }

    void ContinueOpenEndedChildJobs(AlysJob parentJob)
    {
      var completeJobStatus = JobStatusTypeCode.Complete.Convert();
      var completeWithErrorJobsStatus = JobStatusTypeCode.CompleteWithErrors.Convert();
      // Only open-ended children of this parent whose status is Complete or CompleteWithErrors are
      // picked up; children in any other state are left as they are.
      var jobs = MainEntityDB.AlysJobs
        .Where(j => j.ParentAlysJobID == parentJob.AlysJobID &&
                    j.IsOpenEnded &&
                    (j.AlysJobStatusID == completeJobStatus || j.AlysJobStatusID == completeWithErrorJobsStatus));
      foreach (var lJob in jobs)
      {
        lJob.AlysJobStatusID = JobStatusTypeCode.Continuing.Convert();
        // CompletedAt is cleared because the child is running again.
        lJob.CompletedAt = null;
      }
    }

    // Called by EnsureTasklessJobFinalized().
    public bool HasFailedJobTasks(int jobID)
    {
      var incompleteStatusID = JobTaskStatusTypeCode.Incomplete.Convert();
      var completeStatusID = JobTaskStatusTypeCode.Complete.Convert();
      // A task counts as failed when its status is neither Incomplete nor Complete, so any other
      // status code makes this true.
      return JobEntityDB.JobTasks.Any(t => t.JobID == jobID &&
                                           t.JobTaskStatusID != incompleteStatusID &&
                                           t.JobTaskStatusID != completeStatusID);
    }

    // Called by JobTaskRepository.HandleJobTaskFinished().
    public void HandleJobTaskFinished(int jobID, DateTime scanDateTime)
    {
      // This first check covers only this scan: once the scan has no incomplete tasks, its folder
      // size is recorded.
      if (!RepositorySet.Jobs.HasIncompleteJobTasks(jobID, scanDateTime))
      {
        HandleJobScanArtifactSize(jobID, scanDateTime);
      }

      // This second check covers the whole job, and both checks can pass on the same call when the
      // last task of the last scan finishes.
      if (!RepositorySet.Jobs.HasIncompleteJobTasks(jobID))
      {
        EnsureTasklessJobFinalized(jobID);
      }
    }

    // Called by HandleJobTaskFinished()
    void HandleJobScanArtifactSize(int jobID, DateTime scanDateTime)
    {
      var scanSize = Solletra.IO.SnIO.GetDirSize_bytes(RepositorySet.SpecialIO.FormAlysJobScanFolderPath(jobID, scanDateTime), true);

      // Get the entry added by InsertJobScanDateTime().
      var jobScan = MainEntityDB.AlysJobScanDateTimes.SingleOrDefault(t => t.AlysJobID == jobID && t.ScanDateTime == scanDateTime);
      // If there is no scan row for this job and time, the measured size is dropped.
      if (jobScan != null)
      {
        jobScan.ArtifactsSize_bytes = scanSize;
      }
    }
  }
}
