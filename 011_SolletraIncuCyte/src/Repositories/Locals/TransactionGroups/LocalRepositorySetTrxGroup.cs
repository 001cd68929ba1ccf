/*
 * Holds the job operations shared by the device and archive transaction groups, which differ only
 * in the repository set they create. Every operation opens a fresh repository set for each step
 * and commits it. The job-scoped methods need the JobID given at construction.
 */
using Solletra.Commands;
using Solletra.IncuCyte.Commands.AbortTypesCmdRetryExecs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using System;
using System.Threading;

namespace Solletra.IncuCyte.Repositories.Locals.TransactionGroups
{
  public abstract  class LocalRepositorySetTrxGroup
  {
    /// <summary>
    /// Returns a repository set scoped to JobID; the subclasses decide where it stores data.
    /// </summary>
    protected abstract LocalRepositorySet CreateLocalRepositorySet();

    protected abstract LocalRepositorySet CreateLocalRepositorySetDontUseJobID();

    public LocalRepositorySetTrxGroup(int? jobID)
    {
      JobID = jobID;
    }

    protected int? JobID { get; private set; }

    #region Alyster job repository operation

    /// <summary>
    /// Runs in two committed steps: part A once, then part B through AbortTypesCmdRetryExec with a
    /// RetrySpec of 6 and 10000 and JobDbNotFoundException as its fail type. JobID must be set, or
    /// JobID.Value throws InvalidOperationException.
    /// </summary>
    public void MarkJobAsCatastrophicFailure()
    {
      using (var repositorySet = CreateLocalRepositorySet())
      {
        repositorySet.Jobs.MarkJobAsCatastrophicFailure_PartA(JobID.Value);
        repositorySet.Commit();
      }

      var action = new ActionCommand(() =>
      {
        using (var repositorySet = CreateLocalRepositorySet())
        {
          repositorySet.Jobs.MarkJobAsCatastrophicFailure_PartB(JobID.Value);
          repositorySet.Commit();
        }
      });

      var retrySpec = new RetrySpec(6, 10000);
      var failTypes = new Type[] { typeof(JobDbNotFoundException) };
      var exec = new AbortTypesCmdRetryExec(action, retrySpec, failTypes);

      exec.Execute();
    }

    public void SaveTaskResultDurationAndUpdateProcessingModel(int jobTaskID, float seconds, int attemptCount)
    {
      SnAssert.IsTrue(JobID.HasValue);

      var jobID = JobID.Value;

      using (var repositorySet = CreateLocalRepositorySet())
      {
        repositorySet.Jobs.SaveTaskResultDuration(jobID, jobTaskID, seconds, attemptCount);
        repositorySet.Commit();
      }

      // A named mutex is visible to every process on the machine, so only one process at a time
      // recalculates and saves a processing model.
      var mutexName = "IcAlysJobProc-SaveProcessingModel";

      using (var mutex = new Mutex(false, mutexName))
      {
        var hasHandle = false;

        try
        {
          // Waits at most one second; if the mutex is still held elsewhere, the model update is
          // skipped and no trace is written.
          hasHandle = mutex.WaitOne(1000);
        }
        catch (AbandonedMutexException uaex)
        {
          SnTrace.WriteLine(uaex.Message);

          // The mutex was abandoned in another process,
          // it will still get acquired
          hasHandle = true;
        }

        if (hasHandle)
        {
          try
          {
            ProcessingModel processingModel = null;
            AlysJobTaskTypeCode? jobTaskType = null;

            using (var repositorySet = CreateLocalRepositorySet())
            {
              jobTaskType = repositorySet.Jobs.GetAlysJobTaskType(jobID, jobTaskID);

              if (jobTaskType.HasValue)
              {
                processingModel = repositorySet.Jobs.CalculateProcessingModel(jobID, jobTaskType.Value);
              }
            }

            if (jobTaskType.HasValue && processingModel != null)
            {
              // Saved through a repository set created without the job ID; the job ID is passed to
              // the call instead.
              using (var repositorySet = CreateLocalRepositorySetDontUseJobID())
              {
                repositorySet.Jobs.SaveProcessingModel(jobID, jobTaskID, jobTaskType.Value, processingModel);
                repositorySet.Commit();
              }
            }
            else
            {
              SnTrace.WriteLine(string.Format(
                "j{0} jobTaskID={1} skipping SaveProcessingModel for failing to acquire the mutex (someone else is currently doing SaveProcessingModel)", jobID, jobTaskID));
            }
          }
          finally
          {
            // Reached only when the mutex was acquired, including the abandoned case, so the
            // release always matches a mutex this thread owns.
            mutex.ReleaseMutex();
          }
        }
      }
    }

    #endregion
  }
}
