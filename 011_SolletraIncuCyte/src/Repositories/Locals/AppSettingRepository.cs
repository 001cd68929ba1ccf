/*
 * Stores named application settings as text rows in the AppSettings table of the main entity
 * database and exposes them as typed properties. Each property maps to a fixed row name and goes
 * through private helpers. These helpers find the row by name, parse its text into int, long, bool
 * or DateTimeState, and then either return null for a missing row or insert the row with a default
 * value. SubmitChanges is called here only when a missing row is inserted. Changes to existing
 * rows and deletions stay on the tracked entities until the context's changes are next submitted.
 * The repository also passes itself to the current device activity to pick a stop allowance, and
 * combines database update discovery with a stored version string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports;
using Solletra.IncuCyte.Repositories.AppSettingRepositories;

namespace Solletra.IncuCyte.Repositories.Locals
{
  /// <summary>
  /// Get / set values in the AppSettings table
  /// </summary>
  public class AppSettingRepository : LocalRepository, ISrStopAllowanceValues
  {
    public AppSettingRepository(LocalRepositorySet aRepository): base(aRepository)
    {
    }

    public string ArchiveWebServiceVersion
    {
      get { return GetStringOrNullIfAbsent("ArchiveWebServiceVersion"); }
      set { SetString("ArchiveWebServiceVersion", value); }
    }

    /// <summary>
    /// Finds the newest applied database update by discovering updates on the main context's
    /// connection and matching them against the IncuCyte updater specs; the flag is forwarded
    /// unchanged to GetMostRecentVersion. When an update is found its Details text is returned;
    /// otherwise the stored ArchiveWebServiceVersion is returned, which is null if that row was
    /// never written.
    /// </summary>
    public string GetArchiveLatestDbUpdateOrWebServiceVersion(bool tryParseUnknownUpdate = false)
    {
      var dbUpdatesDiscoveryResult = 
        DbUpdatesDiscoverer.Discover(DbContext.MainDbContext.DB.Connection);
        
      var updaterSpecsProvider = new IncuCyteDbUpdaterSpecsProvider();
      var updateSpecs = updaterSpecsProvider.GetUpdateSpecs();

      var latestDbUpdate = dbUpdatesDiscoveryResult.GetMostRecentVersion(updateSpecs, tryParseUnknownUpdate);
      
      var result = latestDbUpdate != null ?
        latestDbUpdate.Details.ToString() : 
        ArchiveWebServiceVersion;
      
      return result;
    }
        
    public bool IsKolEnabled
    {
      // Reading does not create the row, so a missing setting reads as false without anything
      // being stored.
      get { return GetBoolOrNullIfAbsent("IsKolEnabled") ?? false; }
      set { SetBool("IsKolEnabled", value); }
    }

    public DateTimeState ArchiveIncuCyteDbCreateCompletedAt
    {
      get { return GetDateTimeStateOrNullIfAbsent("ArchiveIncuCyteDbCreateCompletedAt"); }
      set { SetDateTimeState("ArchiveIncuCyteDbCreateCompletedAt", value); }
    }

    /// <summary>
    /// This identifies archive job owner by GUID in fast way.
    /// </summary>
    public string ArchiveUniqueIdentifier
    {
      get { return GetStringOrNullIfAbsent("ArchiveUniqueIdentifier"); }
      set { SetString("ArchiveUniqueIdentifier", value); }
    }

    public string ArchiveVolumeName
    {
      get { return GetStringOrNullIfAbsent("ArchiveVolumeName"); }
      set { SetString("ArchiveVolumeName", value); }
    }

    /// <summary>
    /// There is no setter, so writes go through SetArchiveJobID and its range check; stored text
    /// that is not an integer makes int.Parse throw.
    /// </summary>
    public int? ArchiveJobID { get { return GetInt32OrNullIfAbsent("ArchiveJobID"); } }

    public void SetArchiveJobID(int id)
    {
      // Zero and negative IDs are rejected before anything is stored; for example,
      // SetArchiveJobID(0) throws and leaves any existing row unchanged.
      if (id < 1)
        throw new ArgumentException("ArchiveJobID must be greater than or equal 1.", "id");

      SetInt32("ArchiveJobID", id);
    }

    /// <summary>
    /// Unlike GetInt32OrNullIfAbsent, this getter tolerates bad text. A missing or empty row gives
    /// null, and a value such as "abc" fails int.Parse, is traced, and also gives null.
    /// </summary>
    public int? GetArchiveCreatorID()
    {
      var value = GetStringOrNullIfAbsent("ArchiveCreatorID");

      if (string.IsNullOrEmpty(value))
        return null;

      try
      {
        return int.Parse(value);
      }
      catch (Exception exc)
      { 
        SnTrace.WriteLine(exc);
				return default(int?);
      }
    }

    /// <summary>
    /// No range check here, unlike SetArchiveJobID, so zero or negative creator IDs are stored as
    /// given.
    /// </summary>
    public void SetArchiveCreatorID(int id)
    {
      SetInt32("ArchiveCreatorID", id);
    }

    /// <summary>
    ///   Not visible in UI
    /// </summary>
    public string ArchiveCreatorName
    {
      get { return GetStringOrNullIfAbsent("ArchiveCreatorName"); }
      set { SetString("ArchiveCreatorName", value); }
    }

    public bool IsDemo
    {
      // The row name "ArchiveIsDemo" differs from the property name, so lookups of the raw row
      // must use that name.
      get { return GetBoolOrNullIfAbsent("ArchiveIsDemo") ?? false; }
      set { SetBool("ArchiveIsDemo", value); }
    }
    
    /// <summary>
    /// How many times we should try to remove scan directory for vessel? 
    /// (May fail due to File.Move called after vessel analysis job.)
    /// </summary>
    public int DeleteVesselScanDirAttemptCountMax
    {
      // The first read with no row inserts one holding the default's text and submits it. Later
      // reads return the stored value even if the default constant changes.
      get { return GetOrCreateInt32("DeleteVesselScanDirAttemptCountMax", IncuCyteConstants.AppSettings.DefaultValues.DeleteVesselScanDirAttemptCountMax); }
      set { SetInt32("DeleteVesselScanDirAttemptCountMax", value); }
    }

    /// <summary>
    /// How much should we sleep between attempts to remove scan directory for vessel? 
    /// </summary>
    public int DeleteVesselScanDirSleepBetweenAttempts_ms
    {
      get { return GetOrCreateInt32("DeleteVesselScanDirSleepBetweenAttempts_ms", IncuCyteConstants.AppSettings.DefaultValues.DeleteVesselScanDirSleepBetweenAttempts_ms); }
      set { SetInt32("DeleteVesselScanDirSleepBetweenAttempts_ms", value); }
    }

    /// <summary>
    /// How many times we should try to remove directory associated with Alys analysis job?
    /// </summary>
    public int DeleteAlysJobDirAttemptCountMax
    {
      get { return GetOrCreateInt32("DeleteAlysJobDirAttemptCountMax", IncuCyteConstants.AppSettings.DefaultValues.DeleteAlysJobDirAttemptCountMax); }
      set { SetInt32("DeleteAlysJobDirAttemptCountMax", value); }
    }

    /// <summary>
    /// How much should we sleep between attempts to remove directory associated with Alys job? 
    /// </summary>
    public int DeleteAlysJobDirSleepBetweenAttempts_ms
    {
      get { return GetOrCreateInt32("DeleteAlysJobDirSleepBetweenAttempts_ms", IncuCyteConstants.AppSettings.DefaultValues.DeleteAlysJobDirSleepBetweenAttempts_ms); }
      set { SetInt32("DeleteAlysJobDirSleepBetweenAttempts_ms", value); }
    }

    /// <summary>
    ///   We use this constant when last stop duration is Long. ms.
    /// </summary>
    public int SrLongStopAllowance_ms
    {
      get { return GetOrCreateInt32("SrLongStopAllowance_ms", IncuCyteConstants.AppSettings.DefaultValues.SrLongStopAllowance_ms); }
      set { SetInt32("SrLongStopAllowance_ms", value); }
    }

    /// <summary>
    ///   We use this constant when last stop duration is Short. ms.
    /// </summary>
    public int SrShortStopAllowance_ms
    {
      get { return GetOrCreateInt32("SrShortStopAllowance_ms", IncuCyteConstants.AppSettings.DefaultValues.SrShortStopAllowance_ms); }
      set { SetInt32("SrShortStopAllowance_ms", value); }
    }

    /// <summary>
    /// Reads the current device activity from the device status repository and lets it choose the
    /// allowance. This repository is passed as the ISrStopAllowanceValues source, so the values the
    /// activity can read are the ones stored here.
    /// </summary>
    public int GetCurrentSrStopAllowance_ms()
    {
      var currentActivity = RepositorySet.DeviceStatuses.CurrentDeviceActivity.ToDeviceActivity();
      return currentActivity.GetSrStopAllowance_ms(this);
    }

    /// <summary>
    /// If this value is positive, then we sleep for this much miliseconds after an exception caught and logged.
    /// </summary>
    public int TaskProcessorSleepAfterImageLoadException_ms
    {
      get { return GetOrCreateInt32("TaskProcessorSleepAfterImageLoadException_ms", IncuCyteConstants.AppSettings.DefaultValues.TaskProcessorSleepAfterImageLoadException_ms); }
      set { SetInt32("TaskProcessorSleepAfterImageLoadException_ms", value); }
    }

    /// <summary>
    ///   How many times we will try to seek new task
    /// </summary>
    public int JobProcessorTaskSeenCountLimit
    {
      get { return GetOrCreateInt32("JobProcessorTaskSeenCountLimit", IncuCyteConstants.AppSettings.DefaultValues.JobProcessorTaskSeenCountLimit); }
      set { SetInt32("JobProcessorTaskSeenCountLimit", value); }
    }

    public bool ForceShutdownRestart
    {
      // The default false is inserted on first read; bool.ToString writes "False", which
      // bool.Parse reads back.
      get { return GetOrCreateBool("ForceShutdownRestart", false); }
      set { SetBool("ForceShutdownRestart", value); }
    }

    /// <summary>
    ///   Prevents loading of wrong profile
    /// </summary>
    public string ExpectedDeviceTag
    {
      get { return GetStringOrNullIfAbsent("ExpectedDeviceTag"); }
      set { SetString("ExpectedDeviceTag", value); }
    }

    public string DeviceTag
    {
      get { return GetStringOrNullIfAbsent("DeviceTag"); }
      set { SetString("DeviceTag", value); }
    }

    /// <summary>
    /// Read-only here; nothing in this class writes the SystemIdentifier row.
    /// </summary>
    public string SystemIdentifier { get { return GetStringOrNullIfAbsent("SystemIdentifier"); } }

    public int StaleJobjectDbThreshold_ms
    {
      get { return GetOrCreateInt32("StaleJobjectDbThreshold_ms", IncuCyteConstants.AppSettings.DefaultValues.StaleJobjectDbThreshold_ms); }
      set { SetInt32("StaleJobjectDbThreshold_ms", value); }
    }

    /// <returns>false if not set yet</returns>
    public bool SuppressSrAnalysisJobProcessing
    {
      get { return GetBoolOrNullIfAbsent("SuppressSrAnalysisJobProcessing") ?? false; }
      set { SetBool("SuppressSrAnalysisJobProcessing", value); }
    }

    public string ControllerSerialNumber
    {
      get { return GetStringOrNullIfAbsent("ControllerSerialNumber"); }
      set { SetString("ControllerSerialNumber", value); }
    }
    
    public string ControllerMachineName
    {
      get { return GetStringOrNullIfAbsent("ControllerMachineName"); }
      set { SetString("ControllerMachineName", value); }
    }

    public int OrphanedArchiveJobCutoffTimeHours
    {
      // The row name "OrphanedArchiveJobCutoffHours" differs from the property name, so direct row
      // lookups must use that name.
      get { return GetOrCreateInt32("OrphanedArchiveJobCutoffHours", IncuCyteConstants.AppSettings.DefaultValues.OrhanedArchiveJobCutoffHours); }
      set { SetInt32("OrphanedArchiveJobCutoffHours", value); }
    }

    /// <summary>
    /// The security settings: minutes of inactivity before the screen locks and before the user is
    /// logged off (0 is never), and whether Windows sign-in is allowed or required.
    /// </summary>
    public int InactivityTimer
    {
      get { return GetOrCreateInt32("InactivityTimer", 0); }
      set { SetInt32("InactivityTimer", value); }
    }

    public int AutoLogOffTimer
    {
      get { return GetOrCreateInt32("AutoLogOffTimer", 0); }
      set { SetInt32("AutoLogOffTimer", value); }
    }

    public bool AllowWinAuth
    {
      get { return GetOrCreateBool("AllowWinAuth", false); }
      set { SetBool("AllowWinAuth", value); }
    }

    public bool RequireWinAuth
    {
      get { return GetOrCreateBool("RequireWinAuth", false); }
      set { SetBool("RequireWinAuth", value); }
    }

    #region --= Low-level helpers =--

    /// <summary>
    /// Returns the first row whose name matches exactly, or null; if several rows share a name,
    /// only the first one found is used.
    /// </summary>
    private AppSetting GetSettingEntity(string name)
    {
      var query =
        from s in MainEntityDB.AppSettings where s.Name == name select s;

      return query.FirstOrDefault();
    }

    /// <summary>
    /// A missing row is created with defaultValue, capped by SetValueLimited, and submitted at
    /// once, so the caller gets an entity that is already stored. An existing row is returned
    /// untouched, and defaultValue is then ignored.
    /// </summary>
    private AppSetting GetOrCreateSettingEntity(string name, string defaultValue)
    {
      var result = GetSettingEntity(name);
      if (result == null)
      {
        result = new AppSetting {Name = name};

        SetValueLimited(result, defaultValue);

        MainEntityDB.AppSettings.InsertOnSubmit(result);
        MainEntityDB.SubmitChanges();
      }
      return result;
    }

    /// <summary>
    /// Does nothing when the row is absent. When the row is present, the delete is only queued with
    /// DeleteOnSubmit and reaches the database at the next SubmitChanges on the context.
    /// </summary>
    public void DeleteSettingSafe(string name)
    {
      var setting = GetSettingEntity(name);
      if (setting != null)
      {
        MainEntityDB.AppSettings.DeleteOnSubmit(setting);
      }
    }

    private int GetOrCreateInt32(string name, int defaultValue)
    {
      var value = GetOrCreateSettingEntity(name, defaultValue.ToString()).Value;
      // int.Parse throws a FormatException if the stored text is not numeric.
      return int.Parse(value);
    }

    private int? GetInt32OrNullIfAbsent(string name)
    {
      var setting = GetSettingEntity(name);

      if (setting != null)
      {
        return int.Parse(setting.Value);
      }

      return default(int?);
    }

    /// <summary>
    /// For a missing row, the value is inserted and submitted by GetOrCreateSettingEntity. For an
    /// existing row, only the tracked entity's Value changes, and it is saved with the next
    /// SubmitChanges. For example, SetInt32("X", 5) on an absent row stores "5" at once; on a row
    /// holding "3" it changes Value to "5" in memory.
    /// </summary>
    private void SetInt32(string name, int value)
    {
      var setting = GetOrCreateSettingEntity(name, value.ToString());
      setting.Value = value.ToString();
    }

    /// <summary>
    /// Used by the archive size limits below; stored text must fit in a long or long.Parse throws.
    /// </summary>
    private long GetOrCreateInt64(string name, long defaultValue)
    {
      var value = GetOrCreateSettingEntity(name, defaultValue.ToString()).Value;
      return long.Parse(value);
    }

    private bool GetOrCreateBool(string name, bool defaultValue)
    {
      var value = GetOrCreateSettingEntity(name, defaultValue.ToString()).Value;
      return bool.Parse(value);
    }

    /// <summary>
    /// bool.Parse accepts "True" or "False" in any letter case but throws on other text such as
    /// "1".
    /// </summary>
    private bool? GetBoolOrNullIfAbsent(string name)
    {
      var setting = GetSettingEntity(name);
      if (setting != null)
      {
        return bool.Parse(setting.Value);
      }

      return default(bool?);
    }

    private void SetBool(string name, bool value)
    {
      var setting = GetOrCreateSettingEntity(name, value.ToString());
      setting.Value = value.ToString();
    }

    public string GetStringOrNullIfAbsent(string name)
    {
      var setting = GetSettingEntity(name);

      if (setting != null)
      {
        return setting.Value;
      }

      return null;
    }

    private void SetString(string name, string value)
    {
      // Passes value as the default so a missing row is created with it. The following
      // SetValueLimited then updates an existing row, so the length cap applies in both cases.
      var setting = GetOrCreateSettingEntity(name, value);
      SetValueLimited(setting, value);
    }

    private void SetValueLimited(AppSetting setting, string val)
    {
      // Caps the text with Limit to the Value column's MaxLen so the stored string fits the
      // column. Ints, bools and dates set on an existing row are assigned directly, without this
      // call.
      setting.Value = val.Limit(IncuCyteConstants.DB.IncuCyteDB.Tables.AppSettings.Columns.Value.MaxLen);
    }

    private DateTimeState GetDateTimeStateOrNullIfAbsent(string name)
    {
      var setting = GetSettingEntity(name);

      if (setting != null)
      {
        return DateTimeState.ParseInvariant(setting.Value);
      }

      return null;
    }

    private void SetDateTimeState(string name, DateTimeState value)
    {
      // Formatting with the invariant culture keeps the stored text independent of the machine
      // locale, so DateTimeState.ParseInvariant can read it back.
      var valueAsString = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
      var setting = GetOrCreateSettingEntity(name, valueAsString);
      setting.Value = valueAsString;
    }

    #endregion

    /// <returns>
    ///   Maximum ArchiveDb size. 
    ///   Scanning shall stop when this size is reached even if DC is still recopying and spooling.
    /// </returns>
    public long ArchiveHardSizeLimit
    {
      get
      {
        // There is no setter; the default is inserted and submitted on first read, and any other
        // value has to be written to the row outside this property.
        return GetOrCreateInt64("ArchiveHardSizeLimit", IncuCyteConstants.AppSettings.DefaultValues.ArchiveHardSizeLimit);
      }
    }

    /// <returns>
    ///   ArchiveDb size at which Archive Job completion begins.
    /// </returns>
    public long ArchiveSoftSizeLimit
    {
      get
      {
        return GetOrCreateInt64("ArchiveSoftSizeLimit", IncuCyteConstants.AppSettings.DefaultValues.ArchiveSoftSizeLimit);
      }
    }

    public DateTimeState VesselWareLastUpdated
    {
      get { return GetDateTimeStateOrNullIfAbsent("VesselWareLastUpdated"); }
      set { SetDateTimeState("VesselWareLastUpdated", value); }
    }

    public ProcDefExportMeta ProcDefExportMeta
    {
      get
      {
        // Missing rows come back as nulls, and a missing OriginalProcDefID becomes 0 through
        // GetValueOrDefault.
        var result = new ProcDefExportMeta(
          GetInt32OrNullIfAbsent("ProcDefExport-OriginalProcDefID").GetValueOrDefault(),
          GetStringOrNullIfAbsent("ProcDefExport-OriginalUserName"),
          GetStringOrNullIfAbsent("ProcDefExport-ControllerMachineName"),
          GetStringOrNullIfAbsent("ProcDefExport-ControllerSerialNumber"),
          GetStringOrNullIfAbsent("ProcDefExport-SystemIdentifier"),
          GetDateTimeStateOrNullIfAbsent("ProcDefExport-ExportedAt"),
          GetStringOrNullIfAbsent("ProcDefExport-SoftwareAssemblyInfo"));

        return result;
      }
      set 
      {
        SnAssert.NotNull(value);

        SetDateTimeState("ProcDefExport-ExportedAt", value.ExportedAt);
        // The ID is stored as text through SetString, so it gets the length cap; the getter reads
        // it back with int.Parse, which accepts the text int.ToString writes.
        SetString("ProcDefExport-OriginalProcDefID", value.OriginalProcDefID.ToString());
        SetString("ProcDefExport-ControllerMachineName", value.ControllerMachineName);
        SetString("ProcDefExport-ControllerSerialNumber", value.ControllerSerialNumber);
        SetString("ProcDefExport-OriginalUserName", value.OriginalUserName);
        SetString("ProcDefExport-SoftwareAssemblyInfo", value.SoftwareAssemblyInfo);
        SetString("ProcDefExport-SystemIdentifier", value.SystemIdentifier);
      }
    }

    public bool IsSolletraOwnedDevice()
    {
      // Queries the row directly and uses TryParse, so a missing row and unparseable text both
      // read as false instead of throwing.
      var setting = MainEntityDB.AppSettings.Where(s => s.Name == "IsSolletraOwned").FirstOrDefault();
      if (setting == null) return false;
      var result = false;
      bool.TryParse(setting.Value, out result);
      return result;
    }

    public void ClearIsSolletraOwnedDevice()
    {
      // Only queues the delete, so the row stays in the database until the context's changes are
      // submitted.
      DeleteSettingSafe("IsSolletraOwned");
    }

    /// <summary>
    /// Max hours between scans when automation processing for a vessel. 
    /// </summary>
    public int AutomationVesselUnscannedMaxAge_hours
    {
      // Unlike the GetOrCreate properties, a missing row is not inserted here; the constant
      // default is returned on every read until a value is set.
      get { return GetInt32OrNullIfAbsent("AutomationVesselUnscannedMaxAge_hours") ?? IncuCyteConstants.AppSettings.DefaultValues.AutomationVesselUnscannedMaxAge_hours; }
      set { SetInt32("AutomationVesselUnscannedMaxAge_hours", value); }
    }

  }
} 
