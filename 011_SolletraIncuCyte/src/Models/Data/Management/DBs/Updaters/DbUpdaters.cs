/*
 * Runs database schema updates and records what happened. DbUpdatePart pairs a version string with
 * the command actions that bring a database to that version. Updater is an abstract base: its task
 * methods apply every absent update to an IncuCyte or utility database, and the IncuCyte task also
 * stores the IDs of non-deleted jobs on its task result.
 * DoAllAbsentUpdatesCommonAfterUpdateIcDbTask takes such job IDs, updates each job database,
 * finalizes the updated files when nothing failed, and always appends a report to a log.
 * JobIdStart and SIO are set once in the constructor and shared by these steps.
 */
using System;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{

  /// <summary>
  /// One versioned update step; the actions are the commands to run for that version.
  /// </summary>
  public class DbUpdatePart
  {
    //========================================================================
    public DbUpdatePart(string aMajor, string aBranch,
                        int aBranchIndex1,
                        Action<System.Data.IDbCommand>[] aActions)
      : this(aMajor,
          string.Format("{0}{1}", aBranch, aBranchIndex1), aActions)
    { }

    //------------------------------------------------------------------------
    public DbUpdatePart(string aVersion_major, string aVersion_Suffix,
                        Action<System.Data.IDbCommand>[] aActions)
    {
      // The version is a plain concatenation, so the branch constructor with major "X", branch
      // "rc" and index 2 gives "Xrc2".
      Version = aVersion_major + aVersion_Suffix;
      // The array reference is stored as given, so later changes to the caller's array show
      // through here.
      Actions = aActions;
    }

    //------------------------------------------------------------------------
    public Action<System.Data.IDbCommand>[] Actions { get; private set; }
    public string Version { get; private set; }


    public override string ToString()
    {
      return Version;
    }
  }
}

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
  using Solletra.Eventing.EventArguments;
  using Solletra.IncuCyte.IO;
  using Solletra.IncuCyte.Models.Data.EntityFramework;
  using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
  using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs;
  using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
  using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs;
  using Solletra.IncuCyte.Models.Domain;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  //==========================================================================
  public abstract class Updater
  {
    /// <summary>
    /// When set, only jobs whose ID is at least this value are updated, and the value is also
    /// passed into the final report.
    /// </summary>
    private int? JobIdStart;

    //------------------------------------------------------------------------
    public static string CurrentUpdateVersion
    {
      get
      {
        // The version comes from the entry assembly, so it reflects the running executable rather
        // than this library.
        var incucyteVersion = new IncuCyteVersion(Assembly.GetEntryAssembly().GetName().Version);
        return incucyteVersion.MajorDescription;
      }
    }

    protected Updater(SpecialIO aSio, int? aJobIdStart = null)
    {
      SnAssert.NotNull(aSio);
      SIO = aSio;
      JobIdStart = aJobIdStart;
    }

    protected SpecialIO SIO { get; private set; }

    //------------------------------------------------------------------------
    public event EventHandler<SnEventArgs<string>> ProgressUpdated;
    protected virtual void OnProgressUpdated(SnEventArgs<string> args)
    {
      if (ProgressUpdated != null)
        ProgressUpdated(this, args);
    }


    //------------------------------------------------------------------------
    protected void DoUpdateIcDbUpdateTask(IncuCyteDbUpdateTaskResult taskResult, 
                                          IncuCyteDbUpdater updater)
    {
      // The updates run before the job table is read, so the jobs query runs through the
      // connection after the update.
      UpdateDoSkipSet did = updater.DoAllAbsentUpdates();

      var ctx = new IncuCyteDbDataContext(updater.UpdateConnection);
      AlysJobsTableWrap jobsTable = new AlysJobsTableWrap(ctx.AlysJobs);

      var tc = new IncuCyteDbTypeConverter();

      // With JobIdStart 5 and non-deleted jobs 3, 5 and 8, the stored IDs are 5 and 8.
      if (JobIdStart.HasValue)
      {
        taskResult.AlysJobIDs = jobsTable.GetAllJobsNotDeleted()
                .Where(j => j.AlysJobID >= JobIdStart.Value)
                .Select(j => j.AlysJobID).ToArray();
      }
      else
      {
        taskResult.AlysJobIDs = jobsTable.GetAllJobsNotDeleted()
                                .Select(j => j.AlysJobID).ToArray();
      }
      taskResult.IcDbResult.SetOneNonNull(did, null);
    }

    //------------------------------------------------------------------------
    protected void DoUpdateUtilityDbUpdateTask(UtilityDbUpdateTaskResult taskResult,
                                               UtilityDbUpdater updater)
    {
      UpdateDoSkipSet did = updater.DoAllAbsentUpdates();

      taskResult.UtilityDbResult.SetOneNonNull(did, null);
    }

    //------------------------------------------------------------------------
    protected void DoAllAbsentUpdatesCommonAfterUpdateIcDbTask(
                                UpdateResult result,
                                IEnumerable<int> alysJobIDs)
    {
      // Job databases are touched only when the IncuCyte database update raised no exception and
      // at least one job ID exists; a null or empty list goes straight to finalization and
      // logging.
      if (result.GetUpdateIncuCyteDbResult().Ex == null && 
          alysJobIDs != null && 
          alysJobIDs.Any())
      {
        try
        {
          // Any exception from the job database pass is traced and stored instead of rethrown, so
          // the stop time and log below are still written.
          result.UpdateJobDbSetResults = UpdateAllJobDBs(alysJobIDs);
        }
        catch (Exception ex)
        {
          SnTrace.WriteLine(ex);
          result.TotallyUnexpectedUpdateJobDbSetEx = ex;
          // BUT we will finish up by calling LogUpdate()
        }
      }
      // Files are finalized only when the whole result reports no error of any kind.
      if (result.HasAnyError == false)
      {
        FinalizeFiles(result);
      }

      // The stop time is set before the report is built so the report can include it.
      result.StopAt = DateTime.Now;
      LogUpdate(result.GetReport(jobIdStart: JobIdStart));
    }

    //------------------------------------------------------------------------
    protected List<AlysJobDbUpdateResult>
      UpdateAllJobDBs(IEnumerable<int> alysJobIDs)
    {
      // The path builder from SIO is passed in to form each job database path from its job ID.
      var jobDbsUpdater = new AlysJobDbSetUpdater(alysJobIDs, SIO.FormAlysJobDbPath);
      // Progress from the job set updater is re-raised as this updater's own ProgressUpdated event
      // only while the update runs.
      jobDbsUpdater.ProgressUpdated += HandleJobDbProgressUpdate;
      var jobDbUpdateResults = jobDbsUpdater.DoAllAbsentUpdates();
      jobDbsUpdater.ProgressUpdated -= HandleJobDbProgressUpdate;

      return jobDbUpdateResults;
    }
    private void HandleJobDbProgressUpdate(object sender, SnEventArgs<string> args)
    {
      OnProgressUpdated(args);
    }

    //------------------------------------------------------------------------
    protected virtual void FinalizeFiles(UpdateResult result)
    {
      foreach (var r in result.UpdateJobDbSetResults)
      {
        // Stops at the first file whose finalization fails; the files after it are left as they
        // are.
        if (Finalize(result, r) == false)
          return;
      }
    }

    protected bool Finalize(UpdateResult updResult, AlysJobDbUpdateResult jdbResult)
    {
      try
      {
        // A job database whose update threw is recorded as skipped, and true keeps the loop going.
        if (jdbResult.Ex != null)
        {
          updResult.FinalizationSkippedEx.Add(jdbResult.FileName);
          return true;
        }

        // A job database to which no version was applied needs no finalizing and is listed as
        // skipped.
        if (jdbResult.NoFail.DoSkips.Dos.Any() == false)
        {
          updResult.FinalizationSkippedNoUpdate.Add(jdbResult.FileName);
          return true;
        }

        return Finalize(jdbResult.FileName,
                        updResult.Finalized, updResult.FinalizationSkippedNoUpdate,
                        updResult.FinalizationFailed);
      }
      catch (System.Exception ex)
      {
        // Any exception during the checks is recorded as a failure, and false stops the loop in
        // FinalizeFiles.
        updResult.FinalizationFailed.Add(
            new FinalizationFailedUpdateFileName(jdbResult.FileName, ex));
        return false;
      }
    }

    protected bool Finalize(UpdateFileName @file, List<UpdateFileName> finalized,
                            List<UpdateFileName> finalizationSkippedNoUpdate,
                            List<FinalizationFailedUpdateFileName> failed)
    {
      try
      {
        // The file goes to the finalized list when FinalizeInPlaceUpdate returns true, otherwise
        // to the skipped list.
        if (@file.FinalizeInPlaceUpdate())
          finalized.Add(@file);
        else
          finalizationSkippedNoUpdate.Add(@file);
        return true;
      }
      catch (System.Exception ex)
      {
        failed.Add(new FinalizationFailedUpdateFileName(@file, ex));
        return false;
      }
    }

    protected void LogUpdate(string report)
    {
      try
      {
        // The name carries a minute-level stamp and the write appends, so runs within the same
        // minute share one log file.
        string fileName = "{0}-DbSetUpdateLog.txt"
                        .FormatSafe(DateTime.Now.ToUnambiguousYear2MonthDayHour24MinString());
        Directory.CreateDirectory(SIO.Folders.SolletraFilesLogs);
        IncuCyteFile.Write(Path.Combine(SIO.Folders.SolletraFilesLogs, fileName),
                           report + Environment.NewLine + Environment.NewLine, append: true);
      }
      catch (Exception ex)
      {
        // Logging failures are only traced, so a failed log never fails the update itself.
        SnTrace.WriteLine(ex);
      }
    }
  }
}
