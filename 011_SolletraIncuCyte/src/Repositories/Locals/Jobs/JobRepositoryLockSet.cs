/*
 * Hands out lock objects keyed by job ID from three separate sets: one for job status changes, and
 * one each for pass and fail object inserts. Callers lock on the returned object, so the same job
 * ID in the same set gives the shared lock for that job.
 */
using Solletra.Threading;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs
{
  public class JobRepositoryLockSet
  {
    LocksByInt32ID JobStatusChangeLockSet = new LocksByInt32ID();
    LocksByInt32ID PassJobobjectInsertLockSet = new LocksByInt32ID();
    LocksByInt32ID FailJobobjectInsertLockSet = new LocksByInt32ID();

    public object GetJobStatusChangeLock(int jobID)
    {
      return JobStatusChangeLockSet.GetLock(jobID);
    }

    public object GetJobobjectInsertLock(int jobID, bool passAndBackGround)
    {
      // True selects the pass insert set and false selects the fail set.
      return passAndBackGround ? GetPassJobobjectInsertLock(jobID) : GetFailJobobjectInsertLock(jobID);
    }

    public object GetPassJobobjectInsertLock(int jobID)
    {
      return PassJobobjectInsertLockSet.GetLock(jobID);
    }

    public object GetFailJobobjectInsertLock(int jobID)
    {
      return FailJobobjectInsertLockSet.GetLock(jobID);
    }
  }
}
