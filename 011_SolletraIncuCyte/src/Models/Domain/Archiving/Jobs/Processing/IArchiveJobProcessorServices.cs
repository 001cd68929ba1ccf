/*
 * Declares the steps an archive job processor calls, grouped by task kind and mostly keyed by
 * archive job ID. Single tasks use Do or Start calls paired with a Complete or Fail call that
 * records one error string. Repeated copy tasks for scan, vessel, plate map, job scan, swim and
 * job database items are pulled one at a time by a GetNext call. Each such task is then closed by
 * passing the task object back to its Complete call with its errors. Finalizing takes an optional
 * directory size and a drive-space flag, and a report can then be read back.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    public interface IArchiveJobProcessorServices
    {
        // --------- basic -----------

        /// <summary>
        /// Gets basic stuff about an archive job
        /// </summary>
        /// <param name="archiveJobID"></param>
        /// <returns></returns>
        ArchiveJobWideSpec GetJobWideSpec(int archiveJobID);

        /// <summary>
        /// Gets an IArchiveJobSourceUriProvider
        /// </summary>
        /// <returns></returns>
        IArchiveJobSourceUriProvider CreateSourceUriProvider();

        // -------- CREATE IncuCyte.db TASK --------
        
        void StartCreateIncuCyteDbTask(int archiveJobID);
        /// <summary>
        /// Reads the report for the create-database step; FailCreateIncuCyteDbTask records a
        /// failure of that step with an error message.
        /// </summary>
        CreateIncuCyteDbTaskReport GetCreateIncuCyteDbTaskReport(int archiveJobID);
        void FailCreateIncuCyteDbTask(int archiveJobID, string error);

        // -------- COPY LICENSE FILES TASK --------

        void DoCopyLicenseFilesTask(int archiveJobID, string archiveDir);
        /// <summary>
        /// Takes a single error string, unlike the directory copy tasks, which take a sequence of
        /// errors.
        /// </summary>
        void CompleteCopyLicenseFilesTask(int archiveJobID, string error);

        // -------- COPY SCAN DIR TASKS --------

        void SetStatusArchivingVessels(int archiveJobID);
        /// <summary>
        /// Each call yields one directory copy task for the job, which the caller hands back to
        /// CompleteCopyScanDirTask with that copy's errors.
        /// </summary>
        CopyScanDirTask GetNextCopyScanDirTask(int archiveJobID);
        /// <summary>
        /// errors is a sequence, so one directory copy can report several failures at once.
        /// </summary>
        void CompleteCopyScanDirTask(CopyScanDirTask t, System.Collections.Generic.IEnumerable<string> errors);

        // -------- COPY SCAN_VESSEL DIR TASKS --------

        CopyScanVesselDirTask GetNextCopyScanVesselDirTask(int archiveJobID);
        void CompleteCopyScanVesselDirTask(CopyScanVesselDirTask t, System.Collections.Generic.IEnumerable<string> errors);

        // -------- COPY PLATE MAP TASKS --------

        CopyPlateMapTask GetNextCopyPlateMapTask(int archiveJobID);
        /// <summary>
        /// Keyed by plate map ID rather than by archive job ID, unlike the GetNext and Complete
        /// calls around it.
        /// </summary>
        PlateMapState GetPlateMapState(int plateMapID);
        void CompleteCopyPlateMapTask(CopyPlateMapTask t, string error);

        // -------- COPY JOB TASKS --------

        void SetStatusArchivingAnalysisJobs(int archiveJobID);

        // -------- COPY JOB SCAN DIR TASKS --------

        CopyJobScanDirTask GetNextCopyJobScanDirTask(int archiveJobID);
        void CompleteCopyJobScanDirTask(CopyJobScanDirTask t, System.Collections.Generic.IEnumerable<string> errors);

        // -------- COPY SWIM DIR TASKS --------

        CopySwimDirTask GetNextCopySwimDirTask(int archiveJobID);
        void CompleteCopySwimDirTask(CopySwimDirTask t, System.Collections.Generic.IEnumerable<string> errors);

        // -------- COPY JOB DB TASKS --------

        CopyJobDbTask GetNextCopyJobDbTask(int archiveJobID);
        void CompleteCopyJobDbTask(CopyJobDbTask t, string error);

        // -------- COPY INCUCYTE DB TASK --------

        void DoCopyIncuCyteDbTask(int archiveJobID, string archiveDir);
        /// <summary>
        /// As with the license files and the creation log, the Do call receives the archive
        /// directory and the matching Complete call receives one error string.
        /// </summary>
        void CompleteCopyIncuCyteDbTask(int archiveJobID, string error);

        // -------- CREATION LOG TASK --------

        void DoCreateCopyCreationLogTask(int archiveJobID, string archiveDir);
        void CompleteCreateCopyCreationLogTask(int archiveJobID, string error);

        // -------- FINALIZE ARCHIVE JOB --------

        void FinalizeArchiveJob(int archiveJobID, long? archiveDirSize_bytes, bool insufficientDriveSpace);
        ArchJobReport GetArchiveJobReport(int archiveJobID);

        void DeleteViaClientArchiveJobForClosedProcessor(int archiveJobID, string archJobName);
        /// <summary>
        /// Answers per archive job whether cleanup should follow; CleanUpStagingDir is a separate
        /// call that takes the same job ID.
        /// </summary>
        bool ShouldCleanupAfterArchiveJob(int archiveJobID);

        // ------ IOLOGS ------

        void CreateProcessorStartedLog(string archName);
        /// <summary>
        /// The started and resumed logs are keyed by archive name, not by job ID.
        /// </summary>
        void CreateProcessorResumedLog(string archName);

        void CleanUpStagingDir(int archJobID);
    }
}
