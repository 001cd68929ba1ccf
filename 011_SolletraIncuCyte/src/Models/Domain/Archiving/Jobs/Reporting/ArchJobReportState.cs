/*
 * Holds the full report of one archive job as a mutable record. It stores the job's ID, type,
 * archive directory, user, begin, end and completion times, status and a version string, plus one
 * report state for each single task, an array for each repeated task, and free-text errors. The
 * public constructor copies its eighteen arguments across without checks, and every member has a
 * public setter. For IArchJobReportState, explicit implementations return the same concrete
 * objects typed as their interfaces.
 */
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.Specialties;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.SystemNamespaceExtensions;

using StringHelper = Solletra.SystemNamespaceExtensions.StringHelper;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ ArchJobReportState
public class ArchJobReportState : IArchJobReportState
{
  //-----------------------------------------------------------------------
  //♦ ArchJobReportState
  private ArchJobReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ ArchJobReportState
  public ArchJobReportState(
    int aID, ArchiveJobTypeCode aJobType, string aArchiveDir, 
    UserState aUser, DateTimeState aCreateBeginAt, DateTimeState aCreateEndAt, 
    DateTimeState aCompletedAt, ArchiveJobStatusCode aStatus, 
    string aArchiveWebServiceVersion,
    CreateIncuCyteDbTaskReportState aCreateIncuCyteDb,
    CopyIncuCyteDbTaskReportState aCopyIncuCyteDb,
    CopyLicenseFilesTaskReportState aCopyLicenseFiles,
    CopyScanDirTaskReportState[] aCopyScanDirs, 
    CopyScanVesselDirTaskReportState[] aCopyScanVesselDirs, 
    CopyJobScanDirTaskReportState[] aCopyJobScanDirs, 
    CopySwimDirTaskReportState[] aCopySwimDirs, 
    CopyJobDbTaskReportState[] aCopyJobDBs,
    string[] aOtherErrors
  )
  {
    // Plain assignments with no required order; nothing is validated or copied, so null arguments
    // stay null and the arrays are shared with the caller.
    ArchiveDir = aArchiveDir;
    ArchiveWebServiceVersion = aArchiveWebServiceVersion;
    CompletedAt = aCompletedAt;
    CopyIncuCyteDb = aCopyIncuCyteDb;
    CopyJobDBs = aCopyJobDBs;
    CopyLicenseFiles = aCopyLicenseFiles;
    CopyScanDirs = aCopyScanDirs;
    CopyScanVesselDirs = aCopyScanVesselDirs;
    CopyJobScanDirs = aCopyJobScanDirs;
    CopySwimDirs = aCopySwimDirs;
    CreateBeginAt = aCreateBeginAt;
    CreateIncuCyteDb = aCreateIncuCyteDb;
    CreateEndAt = aCreateEndAt;
    ID = aID;
    JobType = aJobType;
    OtherErrors = aOtherErrors;
    Status = aStatus;
    User = aUser;
  }
  //-----------------------------------------------------------------------
  //♦ ArchiveDir
  public string ArchiveDir { get; set; }
  //-----------------------------------------------------------------------
  //♦ ArchiveWebServiceVersion
  public string ArchiveWebServiceVersion { get; set; }
  //-----------------------------------------------------------------------
  //♦ CompletedAt
  public DateTimeState CompletedAt { get; set; }
  //-----------------------------------------------------------------------
  //♦ CopyJobDBs
  public CopyJobDbTaskReportState[] CopyJobDBs { get; set; }
  /// <summary>
  /// Array covariance returns the same array instance typed as interfaces. Any element stored
  /// through that view must still be a CopyJobDbTaskReportState, or the runtime throws
  /// ArrayTypeMismatchException.
  /// </summary>
  ICopyJobDbTaskReportState[] IArchJobReportState.CopyJobDBs
  { get { return CopyJobDBs; } }
  //-----------------------------------------------------------------------
  //♦ CopyJobScanDirs
  public CopyJobScanDirTaskReportState[] CopyJobScanDirs { get; set; }
  /// <summary>
  /// Same covariant array view as CopyJobDBs.
  /// </summary>
  ICopyJobScanDirTaskReportState[] IArchJobReportState.CopyJobScanDirs
  { get { return CopyJobScanDirs; } }
  //-----------------------------------------------------------------------
  //♦ CopyLicenseFiles
  public CopyLicenseFilesTaskReportState CopyLicenseFiles { get; set; }
  ICopyLicenseFilesTaskReportState IArchJobReportState.CopyLicenseFiles
  { get { return CopyLicenseFiles; } }
  //-----------------------------------------------------------------------
  //♦ CopyScanDirs
  public CopyScanDirTaskReportState[] CopyScanDirs { get; set; }
  /// <summary>
  /// Same covariant array view as CopyJobDBs.
  /// </summary>
  ICopyScanDirTaskReportState[] IArchJobReportState.CopyScanDirs
  { get { return CopyScanDirs; } }
  //-----------------------------------------------------------------------
  //♦ CopyScanVesselDirs
  public CopyScanVesselDirTaskReportState[] CopyScanVesselDirs { get; set; }
  /// <summary>
  /// Same covariant array view as CopyJobDBs.
  /// </summary>
  ICopyScanVesselDirTaskReportState[] IArchJobReportState.CopyScanVesselDirs
  { get { return CopyScanVesselDirs; } }
  //-----------------------------------------------------------------------
  //♦ CopySwimDirs
  public CopySwimDirTaskReportState[] CopySwimDirs { get; set; }
  /// <summary>
  /// Same covariant array view as CopyJobDBs.
  /// </summary>
  ICopySwimDirTaskReportState[] IArchJobReportState.CopySwimDirs
  { get { return CopySwimDirs; } }
  //-----------------------------------------------------------------------
  //♦ CreateBeginAt
  public DateTimeState CreateBeginAt { get; set; }
  //-----------------------------------------------------------------------
  //♦ CreateIncuCyteDb
  public CreateIncuCyteDbTaskReportState CreateIncuCyteDb { get; set; }
  /// <summary>
  /// The interface spells this member CreateIncuCyteDB while the class property is
  /// CreateIncuCyteDb; this explicit implementation connects the two spellings.
  /// </summary>
  ICreateIncuCyteDbTaskReportState IArchJobReportState.CreateIncuCyteDB
  { get { return CreateIncuCyteDb; } }
  //-----------------------------------------------------------------------
  //♦ CopyIncuCyteDb
  public CopyIncuCyteDbTaskReportState CopyIncuCyteDb { get; set; }
  /// <summary>
  /// Bridges the interface's CopyIncuCyteDB spelling to the class property CopyIncuCyteDb.
  /// </summary>
  ICopyIncuCyteDbTaskReportState IArchJobReportState.CopyIncuCyteDB
  { get { return CopyIncuCyteDb; } }
  //-----------------------------------------------------------------------
  //♦ CreateEndAt
  public DateTimeState CreateEndAt { get; set; }
  //-----------------------------------------------------------------------
  //♦ ID
  public int ID { get; set; }
  //-----------------------------------------------------------------------
  //♦ JobType
  public ArchiveJobTypeCode JobType { get; set; }
  //-----------------------------------------------------------------------
  //♦ OtherErrors
  public string[] OtherErrors { get; set; }
  //-----------------------------------------------------------------------
  //♦ Status
  public ArchiveJobStatusCode Status { get; set; }
  //-----------------------------------------------------------------------
  //♦ User
  public UserState User { get; set; }
  /// <summary>
  /// Returning UserState as IUserState compiles only while UserState implements that interface.
  /// </summary>
  IUserState IArchJobReportState.User { get { return User; } }

}
}
