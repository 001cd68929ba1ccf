/*
 * Runs the device-side follow-up to a new scan and prunes items whose licenses are no longer
 * valid. After a scan, the scan is stored first, then open-ended analysis jobs are continued, then
 * scheduled jobs are launched for vessels. Each unit of work opens its own DeviceRepositorySet and
 * commits it separately, so earlier steps stay committed when a later one fails. Failures after
 * the scan is stored go to the optional logErr callback instead of being thrown.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Licenses;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Scans.NewScans;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Solletra.IncuCyte.Repositories.Locals.TransactionGroups
{
  public class DeviceRepositorySetTrxGroup : LocalRepositorySetTrxGroup
  {
    public DeviceRepositorySetTrxGroup(int? jobID = null) : base(jobID)
    {
    }

    #region protected LocalRepositorySetTrxGroup methods

    protected override LocalRepositorySet CreateLocalRepositorySet()
    {
      return new DeviceRepositorySet(JobID);
    }

    protected override LocalRepositorySet CreateLocalRepositorySetDontUseJobID()
    {
      return new DeviceRepositorySet();
    }

    #endregion

    #region public DeviceRepositorySetTrxGroup methods

    #region public void AddScanHandlingAlysJobs

    /// <summary>
    /// Only the first step is outside any try block, so a failure to store the scan propagates and
    /// the other two steps are skipped.
    /// </summary>
    public void AddScanHandlingAlysJobs(NewScan val, Action<Exception> logErr)
    {
      AddScanHandlingAlysJobs_AddScan(val);
      AddScanHandlingAlysJobs_ContinueOpenEndedAlysJobs(val.ScanDateTime, logErr);
      AddScanHandlingAlysJobs_LaunchScheduleJobs(val.ScanDateTime, logErr);
    }

    public void AddScanHandlingAlysJobs_AddScan(NewScan val)
    {
      using (var repositorySet = new DeviceRepositorySet())
      {
        repositorySet.Scans.AddScan(val);
        repositorySet.Commit();
      }
    }

    public void AddScanHandlingAlysJobs_ContinueOpenEndedAlysJobs(DateTime scanDateTime,
                                                                  Action<Exception> logErr)
    {
      OpenEndedJobContinuationInfo[] continuations = null;

      // The continuation list is read in one repository set that is disposed before any
      // continuation runs, because each continuation opens its own set keyed by its job ID.
      using (var repositorySet = new DeviceRepositorySet())
      {
        continuations = repositorySet.Jobs.GetOpenEndedJobContinuationInfo(new Models.Domain.Vessels.ScanDateTime(scanDateTime)).ToArray();
      }

      foreach (var continuation in continuations)
      {
        // The try sits inside the loop, so one failing continuation is logged and the rest still
        // run.
        try
        {
          using (var repositorySet = new DeviceRepositorySet(continuation.JobID))
          {
            repositorySet.Jobs.ContinueOpenEndedJob(continuation);
            repositorySet.Commit();
          }
        }
        catch (Exception ex)
        {
          if (logErr != null) logErr(ex);
        }
      }
    }

    public void AddScanHandlingAlysJobs_LaunchScheduleJobs(DateTime scanDateTime, Action<Exception> logErr)
    {
      // One try wraps the whole method, so an exception while launching one vessel's job skips the
      // remaining vessels and the clearing of unlicensed ones.
      try
      {
        ScheduleVesselState[] vessels;
        JobTypeCode[] validJobTypes;

        using (var repositorySet = new DeviceRepositorySet())
        {
          vessels = repositorySet.Schedules.GetLaunchJobVessels(scanDateTime).ToArray();
          validJobTypes = repositorySet.Licenses.ValidJobTypes.ToArray();
        }

        if (vessels == null) return;

        var invalidLicenseVesselIDs = new List<int>();

        foreach (var sv in vessels)
        {
          // A vessel whose scheduled job type is not among the licensed types is not launched; its
          // ID is kept so its scheduled job can be cleared below.
          if (validJobTypes.Contains(sv.ScheduleJob.JobType))
          {
            using (var trxGroup = new DeviceRepositorySet())
            {
              trxGroup.Schedules.TryToLaunchJobFor(sv);
              trxGroup.Commit();
            }
          }
          else
          {
            invalidLicenseVesselIDs.Add(sv.ID.Value);
          }
        }

        // Clearing works by applying a whole copy of the current repeating schedule, in one
        // repository set that is committed only after the apply succeeds and the log entry is
        // added.
        if (invalidLicenseVesselIDs.Any())
        {
          using (var trxGroup = new DeviceRepositorySet())
          {
            // Obtains the device's current, in-force schedule.
            var sch = trxGroup.Schedules.GetRepeatingSchedule();

            // Clears the scheduled jobs of the vessels whose
            // job types are no longer licensed.
            foreach (var sv in sch.GetVessels())
            {
              if (invalidLicenseVesselIDs.Contains(sv.ID.Value))
              {
                sv.ScheduleJob = null;
              }
            }

            // Applies the schedule.
            var applyingSch = new RepeatingSchedule(sch);
            // The system user reapplies the same schedule timing with only the unlicensed jobs
            // removed.
            var applyState = applyingSch.ToApplyState(trxGroup.Users.System.ID, null);
            var applyResult = trxGroup.Schedules.Apply(applyState, false);

            // For IDs 3 and 7 this gives "3, 7", which is used in both the error text and the log
            // message.
            var invalidLicenseVesselsStr = string.Join(", ", invalidLicenseVesselIDs);

            if (applyResult.ResultType != ApplyScheduleResultTypeCode.Ok)
            {
              // Thrown before Commit, so the outer catch reports it and neither the schedule
              // change nor the log entry is committed.
              throw new ScheduleException(string.Format("The system failed to apply the schedule to clear scheduled analysis with expired license(s) from vessel(s) with ID(s) ({0}). Reason: {1}.", invalidLicenseVesselsStr, applyResult.ResultType));
            }

            string logMsg;

            // Chooses plural or singular wording; with one ID the joined string is just that ID.
            if (invalidLicenseVesselIDs.Count > 1)
            {
              logMsg = "The system applied the schedule to clear scheduled analysis with expired license(s) from vessel IDs (" + invalidLicenseVesselsStr + ").";
            }
            else
            {
              logMsg = "The system applied the schedule to clear scheduled analysis with an expired license from vessel ID ({0})."
                .FormatInvar(invalidLicenseVesselsStr);
            }

            trxGroup.Logs.AddDeviceEntry(logMsg);

            trxGroup.Commit();
          }
        }
      }
      catch (Exception ex)
      {
        if (logErr != null) logErr(ex);
      }
    }   // END OF public void AddScanHandlingAlysJobs_LaunchScheduleJobs method

    #endregion

    #region public void PruneInvalidLicenseItems

    /// <summary>
    /// Both checks report through logErr and return before touching the repositories. The two
    /// prunes run in separate repository sets and separate try blocks, so a failure while pruning
    /// queued analysis does not stop the pruning of schedule items.
    /// </summary>
    public void PruneInvalidLicenseItems(Action<Exception> logErr)
    {
      // Quits quietly if D: partition is missing.
      if (!Directory.Exists(IncuCyte.IncuCyteConstants.DirPathes.SolletraFilesDriveLetterDefault))
      {
        if (logErr != null)
          logErr(new Exception("D: partition missing, pruning check skipped."));

        return;
      }

      // Quits quietly if the license info file is missing.
      var licenseFilePath = Path.Combine(
        IncuCyte.IncuCyteConstants.DirPathes.SolletraFilesDirDefault,
        "Settings",
        "License.xml");

      if (!File.Exists(licenseFilePath))
      {
        if (logErr != null)
          logErr(new Exception("D: license file missing, pruning check skipped."));

        return;
      }

      try
      {
        using (var trxGroup = new DeviceRepositorySet())
        {
          // Commits only when the prune reports that it changed something; otherwise the set is
          // disposed without a commit.
          if (trxGroup.Jobs.PruneInvalidLicenseQueuedAnalysis())
          {
            trxGroup.Commit();
          }
        }
      }
      catch (Exception ex)
      {
        if (logErr != null) logErr(ex);
      }

      try
      {
        using (var trxGroup = new DeviceRepositorySet())
        {
          if (trxGroup.Schedules.PruneInvalidLicenseScheduleItems())
          {
            trxGroup.Commit();
          }
        }
      }
      catch (Exception ex)
      {
        if (logErr != null) logErr(ex);
      }
    }   // END OF public void PruneInvalidLicenseItems method

    #endregion

    #endregion

  }
}
