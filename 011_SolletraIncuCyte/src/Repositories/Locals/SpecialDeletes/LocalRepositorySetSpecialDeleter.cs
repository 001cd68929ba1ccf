/*
 * Deletes a vessel or an analysis job, along with its folders and database records, in phases.
 * Each phase opens and disposes its own LocalRepositorySet from the factory. First the delete is
 * checked as allowed. Next, jobs are stamped with DeleteBeginAt, the hardware may be signalled,
 * and settings and delete info are read. The folders are then removed on disk. Only if that
 * reports no failures does a last phase delete the database rows and write a log entry. On
 * failure, the exception is traced, recorded as a client error and rethrown.
 */
using Solletra.IO.Deleting;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Repositories.Locals.Factories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Solletra.IncuCyte.Models.Domain.Jobs.Deleting;
using Solletra.IncuCyte.Activities.Vessels.Deletes;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;

namespace Solletra.IncuCyte.Repositories.Locals.SpecialDeletes
{
  public class LocalRepositorySetSpecialDeleter
  {
    /// <summary>
    /// The factory supplies a fresh repository set for each phase and for error logging.
    /// </summary>
    private ILocalRepositorySetFactory Factory;
    /// <summary>
    /// SIO locates the job folders to delete. Failure log files instead use the SpecialIO read from
    /// a repository set during the call.
    /// </summary>
    private SpecialIO SIO;

    public LocalRepositorySetSpecialDeleter(
        ILocalRepositorySetFactory aFactory,
        SpecialIO aSpecialIO)
    {
      SnAssert.NotNull(new Object[] { aFactory, aSpecialIO });
      this.Factory = aFactory;
      this.SIO = aSpecialIO;
    }

    public void DeleteVessel(Int32 vesselID,
      Int32 deletingUserID,
      Boolean signalSrJobDeletes)
    {
      // Taken before any check, so the logged duration covers the whole delete, including
      // folder-delete retries.
      DateTime start = DateTime.Now;
      // This stays null until the second phase reads it. A failure in the first phase therefore
      // writes no log file, because LogToFile returns on null.
      SpecialIO specialIO = null;
      var signaler = new HardwareControlSignaler();
      try
      {
        using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
        {
          // throw an exception if it is currently being archived
          // the use of LINQ to SQL will throw a SqlException if the parent vessel
          //  does not exist. This is the expected exception if the vessel has already
          //  been deleted, so let it go - the exception will be captured and reported
          //  to the client.
          if (lrs.ArchiveJobs.TableWraps.ArchiveJobs.GetProcessPendingJobs().Any(x => x.AjVessels.Any(y => y.VesselID == vesselID)))
          {
            throw new DeleteVesselWhileArchivingException("Cannot delete Vessel {0} because it is currently being archived. Please wait until the archive process finishes.", vesselID);
          }

          // The result is discarded. The call serves as the existence check described above,
          // before AssertDeleteAttempt.
          lrs.Vessels.TableWrap.GetVessel(vesselID);
          lrs.Vessels.AssertDeleteAttempt(vesselID);
        }

        DeleteVesselInfo deleteInfo;
        Int32 deleteAlysJobDirAttemptCountMax;
        Int32 deleteAlysJobDirSleepBetweenAttempts_ms;
        List<Int32> jobIDs = new List<Int32>();
        // Phase two: read the retry settings, then assert and stamp every undeleted job of the
        // vessel before anything is removed.
        using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
        {
          specialIO = lrs.SpecialIO;
          deleteAlysJobDirAttemptCountMax = lrs.AppSettings.DeleteAlysJobDirAttemptCountMax;
          deleteAlysJobDirSleepBetweenAttempts_ms = lrs.AppSettings.DeleteAlysJobDirSleepBetweenAttempts_ms;
          // ToArray runs the query once. Each job is then asserted deletable and stamped with
          // DeleteBeginAt, and when signalSrJobDeletes is set, announced to the hardware.
          AlysJob[] jobs = lrs.Jobs.TableWrap.GetAllJobsForVesselNotDeleted(vesselID).Select(j => j).ToArray();
          foreach (AlysJob j in jobs)
          {
            jobIDs.Add(j.AlysJobID);
            lrs.Jobs.AssertDeleteAttempt(j.AlysJobID);
            j.DeleteBeginAt = DateTime.Now;
            if (signalSrJobDeletes)
            {
              signaler.AlysJobDeleteRequested(j.AlysJobID);
            }
          }

          deleteInfo = lrs.Vessels.GetDeleteVesselInfo(vesselID);
          // With no jobs there is no DeleteBeginAt to save, so the commit is skipped.
          if (jobs.Any())
          {
            lrs.Commit();
          }
        }

        StringBuilder errors = new StringBuilder();
        // Job folders are deleted first, then the vessel scan folders. Both run even if the first
        // reports errors, and their messages are gathered into one report.
        String alysJobDeleteErrors = ExposedForTest.DeleteAlysJobFromFileSystem(ExposedForTest.GetDeleteAlysJobDirSetPair(jobIDs, this.SIO, deleteAlysJobDirAttemptCountMax, deleteAlysJobDirSleepBetweenAttempts_ms));
        if (!String.IsNullOrWhiteSpace(alysJobDeleteErrors))
        {
          errors.AppendLine(alysJobDeleteErrors);
        }

        String vesselDeleteErrors = ExposedForTest.DeleteVesselfromFileSystem(deleteInfo);
        if (!String.IsNullOrWhiteSpace(vesselDeleteErrors))
        {
          errors.Append(vesselDeleteErrors);
        }

        // Any folder failure stops here, before the database delete. The records remain, jobs keep
        // their DeleteBeginAt, and the report goes to a dated file in the logs folder.
        if (errors.Length > 0)
        {
          String content = errors.ToString();
          this.LogToFile(specialIO, "DeleteVesselFailureReport.txt", content);
          throw new SpecialDeleteException("Errors were reported deleting Vessel ID {0}. See Logs folder. For devices: Administer -> Device -> Export Support Files will get the details Solletra support needs to diagnose the problem.", vesselID);
        }

        // Phase three: database rows are removed only once the disk deletes succeeded. A non-null
        // detail gives one log entry plus a message that gets the elapsed time appended.
        using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
        {
          var detail = lrs.Vessels.DeleteVesselAndAlysJobsFromDB(deleteInfo, deletingUserID);

          if (detail != null)
          {
            lrs.Logs.AddClientEntry(detail.Item1);
            var took = DateTime.Now - start;
            var tookMessage = StringExtensions.FormatSafe("{0} The delete took '{1}'.", detail.Item2, took);
            lrs.Logs.AddClientEntry(tookMessage);
          }

          lrs.Commit();
        }
      }
      catch (SpecialDeleteException sx)
      {
        // The message of a SpecialDeleteException is meant for the client, so it is logged
        // unchanged. Its failure report was written before the throw.
        SnTrace.WriteLine(sx);
        try
        {
          using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
          {
            lrs.Logs.AddClientErr(sx.Message);
            lrs.Commit();
          }
        }
        catch (Exception ex)
        {
          // A failure while logging is only traced, so the rethrow below still passes on the
          // original delete exception.
          SnTrace.WriteLine(ex);
        }
        throw;
      }
      catch (Exception x)
      {
        // Any other exception is recorded twice: as a short client error with its message, and as
        // a full report in DeleteVesselEx.txt. SpecialDeleteException never reaches this handler,
        // because the first matching catch wins.
        SnTrace.WriteLine(x);
        try
        {
          using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
          {
            String cleintErrMessage = StringExtensions.FormatSafe("The following error occurred deleting vessel ID {0}: '{1}'.", vesselID, x.Message);
            lrs.Logs.AddClientErr(cleintErrMessage);
            lrs.Commit();
            String contextMessage = StringExtensions.FormatSafe("The following error occurred deleting vessel ID {1}{0}{2}", Environment.NewLine, vesselID, x.GetFullReport());
            this.LogToFile(specialIO, "DeleteVesselEx.txt", contextMessage);
          }
        }
        catch (Exception file)
        {
          SnTrace.WriteLine(file);
        }
        throw;
      }
    }

    public void DeleteAlysJob(Int32 jobID,
      Int32 deletingUserID,
      Boolean signalSrJobDeletes)
    {
      DateTime start = DateTime.Now;
      SpecialIO specialIO = null;
      var signaler = new HardwareControlSignaler();

      try
      {
        // Phase one asserts the job and every undeleted child before anything is removed. A
        // refused child therefore stops the whole run before any change.
        List<Int32> childJobIDs = null;
        using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
        {
          lrs.Jobs.AssertDeleteAttempt(jobID);
          childJobIDs = lrs.Jobs.TableWrap.GetChildJobsNotDeleted(jobID).Select(j => j.AlysJobID).ToList();
          foreach (Int32 childJobID in childJobIDs)
          {
            lrs.Jobs.AssertDeleteAttempt(childJobID);
          }
        }

        // Children are deleted depth-first, each through a full recursive call with its own phases
        // and logging. A child's failure propagates out of this loop, is logged again by this
        // call's handlers, and leaves the parent in place.
        foreach (Int32 childJobID in childJobIDs)
        {
          this.DeleteAlysJob(childJobID, deletingUserID, signalSrJobDeletes);
        }

        Int32 deleteAlysJobDirAttemptCountMax;
        Int32 deleteAlysJobDirSleepBetweenAttempts_ms;
        String userName = "[unknown]";
        using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
        {
          specialIO = lrs.SpecialIO;
          deleteAlysJobDirAttemptCountMax = lrs.AppSettings.DeleteAlysJobDirAttemptCountMax;
          deleteAlysJobDirSleepBetweenAttempts_ms = lrs.AppSettings.DeleteAlysJobDirSleepBetweenAttempts_ms;
          userName = lrs.Users.GetUser(deletingUserID).UserName;

          // A null job, one that is already deleted, skips stamping and the commit. Its folders
          // are still deleted and DeleteJobFromDB still runs.
          AlysJob j = lrs.Jobs.TableWrap.GetJobNotDeleted(jobID);
          if (j != null)
          {
            lrs.Jobs.AssertDeleteAttempt(j.AlysJobID);
            j.DeleteBeginAt = DateTime.Now;
            if (signalSrJobDeletes)
            {
              signaler.AlysJobDeleteRequested(jobID);
            }
            lrs.Commit();
          }
        }

        // This is the same folder delete used for vessels, run for this one job after its children
        // are gone.
        String errors = ExposedForTest.DeleteAlysJobFromFileSystem(ExposedForTest.GetDeleteAlysJobDirSetPair(new Int32[] { jobID }, this.SIO, deleteAlysJobDirAttemptCountMax, deleteAlysJobDirSleepBetweenAttempts_ms));
        if (!String.IsNullOrWhiteSpace(errors))
        {
          String content = errors.ToString();
          this.LogToFile(specialIO, "DeleteAnalysisJobFailureReport.txt", content);
          throw new SpecialDeleteException("Errors were reported deleting Analysis Job ID {0}. See Logs folder. For devices: Administer -> Device -> Export Support Files will get the details Solletra support needs to diagnose the problem.", jobID);
        }

        using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
        {
          lrs.Jobs.DeleteJobFromDB(jobID);
          var took = DateTime.Now - start;
          lrs.Logs.AddClientEntry("User '{0}' deleted Analysis Job ID {1} taking '{2}'.", userName, jobID, took);
          lrs.Commit();
        }
      }
      catch (SpecialDeleteException sx)
      {
        SnTrace.WriteLine(sx);
        try
        {
          using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
          {
            lrs.Logs.AddClientErr(sx.Message);
            lrs.Commit();
          }
        }
        catch (Exception ex)
        {
          SnTrace.WriteLine(ex);
        }
        throw;
      }
      catch (Exception x)
      {
        SnTrace.WriteLine(x);
        try
        {
          using (LocalRepositorySet lrs = this.Factory.CreateLocalRepositorySet())
          {
            String cleintErrMessage = StringExtensions.FormatSafe("The following error occurred deleting Analysis Job ID {0}: '{1}'.", jobID, x.Message);
            lrs.Logs.AddClientErr(cleintErrMessage);
            lrs.Commit();

            String contextMessage = StringExtensions.FormatSafe("The following error occurred deleting Analysis Job ID {1}{0}{2}", Environment.NewLine, jobID, x.GetFullReport());
            this.LogToFile(specialIO, "DeleteAnalysisJobEx.txt", contextMessage);
          }
        }
        catch (Exception file)
        {
          SnTrace.WriteLine(file);
        }
        throw;
      }
    }

    /// <summary>
    /// Writes to a file in the logs folder whose name is today's ToUnambiguousYearMonthDayString, a
    /// dash and filenameCorePathless. The folder is created if needed. The entry follows a
    /// timestamp line and ends with a blank line. Any failure is only traced, so logging never
    /// replaces the exception being handled.
    /// </summary>
    private void LogToFile(SpecialIO sio, String filenameCorePathless, String logEntry)
    {
      if (sio == null) { return; }
      try
      {
        String fn = StringExtensions.FormatSafe("{0}-{1}", DateTime.Now.ToUnambiguousYearMonthDayString(), filenameCorePathless);
        Directory.CreateDirectory(sio.Folders.SolletraFilesLogs);
        var fpn = Path.Combine(sio.Folders.SolletraFilesLogs, fn);
        var content = StringExtensions.FormatSafe("{1}{0}{2}{0}{0}", Environment.NewLine, DateTime.Now, logEntry);
        IncuCyteFile.Write(fpn, content, true);
      }
      catch (Exception x)
      {
        SnTrace.WriteLine(x);
      }
    }

    public static class ExposedForTest
    {
      /// <summary>
      /// Returns null when every vessel scan folder was deleted. Otherwise it returns one message
      /// per failed folder, each with the full exception report.
      /// </summary>
      public static String DeleteVesselfromFileSystem(DeleteVesselInfo deleteInfo)
      {
        SnAssert.NotNull(new object[] { deleteInfo });
        var fails = deleteInfo.DeleteVesselScanDirs.DeleteSafe();
        if (fails.Any())
        {
          var errors = new StringBuilder();
          foreach (FailedDirDelete fail in fails)
          {
            errors.AppendSafe(true, "The delete of Vessel scan folder '{0}' failed with error: '{1}'.", fail.Dir, fail.Ex.GetFullReport());
          }
          return errors.ToString();
        }
        return null;
      }

      public static String DeleteAlysJobFromFileSystem(DeleteJobDirSetPair val)
      {
        // Both folder sets are deleted before the check, so a failure in First does not skip
        // Second.
        var fails0 = val.First.DeleteSafe();
        var fails1 = val.Second.DeleteSafe();
        if (fails0.Any() || fails1.Any())
        {
          var errors = new StringBuilder();
          IEnumerable<FailedDirDelete> combinedFails = fails0.Concat(fails1);
          foreach (FailedDirDelete fail in combinedFails)
          {
            errors.AppendSafe(true, "The delete of Analysis folder '{0}' failed with error: '{1}'.", fail.Dir, fail.Ex.GetFullReport());
          }
          return errors.ToString();
        }
        return null;
      }

      /// <summary>
      /// Builds the two folder sets for the given jobs and gives both the same retry count and
      /// pause between attempts.
      /// </summary>
      public static DeleteJobDirSetPair GetDeleteAlysJobDirSetPair(IEnumerable<Int32> jobIDs, SpecialIO sio, Int32 deleteAlysJobDirAttemptCountMax,
        Int32 deleteAlysJobDirSleepBetweenAttempts_ms)
      {
        DeleteJobDirProvider dp = new DeleteJobDirProvider(sio);
        var dirs = dp.GetDeleteJobDirSetPair(jobIDs);
        dirs.First.AttemptCountMax = deleteAlysJobDirAttemptCountMax;
        dirs.Second.AttemptCountMax = deleteAlysJobDirAttemptCountMax;
        dirs.First.SleepBetweenAttempts_ms = deleteAlysJobDirSleepBetweenAttempts_ms;
        dirs.Second.SleepBetweenAttempts_ms = deleteAlysJobDirSleepBetweenAttempts_ms;
        return dirs;
      }
    }
  }

  /// <summary>
  /// Thrown after folder deletes fail and a report file has been written. Both delete methods catch
  /// it apart from other exceptions and log its message as is.
  /// </summary>
  [Serializable]
  public class SpecialDeleteException : IncuCyteException
  {
    public SpecialDeleteException()
      : base()
    { }

    public SpecialDeleteException(String messageFormat, params Object[] args)
      : base(messageFormat, args)
    { }

    public SpecialDeleteException(Exception innerException)
      : base(innerException)
    { }

    public SpecialDeleteException(Exception innerException, String messageFormat, params Object[] args)
      : base(innerException, messageFormat, args)
    { }

    /// <summary>
    /// Serialization constructor used when a [Serializable] exception is deserialized.
    /// </summary>
    protected SpecialDeleteException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    { }
  }
}
