/*
 * Defines the read-only state of an archive job report: its directory, service version, timings,
 * type, status, user, other errors, and one report per task. Every task report derives from
 * IStartStopErrorState, which gives an error string plus start and stop times. The job database
 * and swim directory reports get a JobID through IJobIdTaskReportState, while the job scan
 * directory report declares JobID itself. The scan directory reports add a scan date-time, and the
 * vessel directory report also adds a vessel ID. Repeated copy tasks appear as arrays, while the
 * license, create-database and copy-database tasks are single entries.
 */
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
    public interface IArchJobReportState
    {
        string ArchiveDir { get; }
        string ArchiveWebServiceVersion { get; }
        DateTimeState CompletedAt { get; }
        ICopyJobDbTaskReportState[] CopyJobDBs { get; }
        ICopyJobScanDirTaskReportState[] CopyJobScanDirs { get; }
        ICopyLicenseFilesTaskReportState CopyLicenseFiles { get; }
        ICopyScanDirTaskReportState[] CopyScanDirs { get; }
        ICopyScanVesselDirTaskReportState[] CopyScanVesselDirs { get; }
        ICopySwimDirTaskReportState[] CopySwimDirs { get; }
        DateTimeState CreateBeginAt { get; }
        ICreateIncuCyteDbTaskReportState CreateIncuCyteDB { get; }
        ICopyIncuCyteDbTaskReportState CopyIncuCyteDB { get; }
        DateTimeState CreateEndAt { get; }
        int ID { get; }
        ArchiveJobTypeCode JobType { get; }
        ArchiveJobStatusCode Status { get; }
        IUserState User { get; }
        string[] OtherErrors { get; }
    }

    public interface ICopyIncuCyteDbTaskReportState :
        IStartStopErrorState
    {
    }

    public interface ICopyJobDbTaskReportState :
        IJobIdTaskReportState
    {
    }

    public interface ICopyLicenseFilesTaskReportState :
        IStartStopErrorState
    {
    }

    public interface ICopySwimDirTaskReportState :
        IJobIdTaskReportState
    {
    }

    public interface ICopyJobScanDirTaskReportState :
        IStartStopErrorState
    {
        int JobID { get; }
        Vessels.ScanDateTimeState ScanDateTime { get; }
    }

    public interface ICopyScanDirTaskReportState :
        IStartStopErrorState
    {
        Vessels.ScanDateTimeState ScanDateTime { get; }
    }

    public interface ICopyScanVesselDirTaskReportState :
        IStartStopErrorState
    {
        Vessels.ScanDateTimeState ScanDateTime { get; }
        int VesselID { get; }
    }

    public interface ICreateIncuCyteDbTaskReportState :
        IStartStopErrorState
    {
        /// <summary>
        /// These five phase timings are nullable and, alone among the report members here,
        /// settable; the _sec suffix marks seconds.
        /// </summary>
        int? GetSchema_sec { get; set; }
        int? ValidateTables_sec { get; set; }
        int? CreateSdf_sec { get; set; }
        int? CopyData_sec { get; set; }
        int? ApplySchema_sec { get; set; }
    }

    public interface IJobIdTaskReportState :
        IStartStopErrorState
    {
        int JobID { get; }
    }

    public interface IStartStopErrorState
    {
        string Error { get; }
        DateTimeState StartAt { get; }
        DateTimeState StopAt { get; }
    }
}
