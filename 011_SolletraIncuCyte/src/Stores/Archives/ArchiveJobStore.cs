/*
 * Implements the archive-job store and job-processor service interfaces for a session opened on an
 * archive rather than on a live device. Almost every member rejects the call by throwing
 * IcNotExpectedFunctionalityException, so estimating, launching, processing, reporting and
 * deleting archive jobs are not available through this class. There are two exceptions:
 * AllowsDemoArchiveCreation returns true, and GetArchJobStatuses returns an empty array when the
 * session type is demo. The class holds no state of its own beyond the ArchiveStoreSet passed to
 * its base.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Stores.Archives
{
    /// <summary>
    /// Archive Job Store Class for Archive stores.
    /// </summary>
    public class ArchiveJobStore : ArchiveStoreBase, IArchiveJobStore, IArchiveJobProcessorServices
    {

        #region "Constrution"
        /// <summary>
        /// Passes the set to ArchiveStoreBase, which exposes it as StoreSet; GetArchJobStatuses
        /// reads the session type through it, and no other member here touches it.
        /// </summary>
        public ArchiveJobStore(ArchiveStoreSet aSet) : base(aSet)
        { }
        #endregion


        #region "IArchiveJobStore different from IArchiveJobProcessorServices"
        /// <summary>
        /// Both size-estimate plan overloads throw IcNotExpectedFunctionalityException without
        /// reading their arguments, whether given several vessel IDs or one vessel with selected
        /// scans, so null or empty input gets the same exception.
        /// </summary>
        public ArchEstPlan GetArchSizeEstPlan(IEnumerable<int> vesselIDs)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public ArchEstPlan GetArchSizeEstPlan(int vesselID, IEnumerable<ScanDateTime> selectedScans)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Both database size-estimate overloads throw the same way, so no IcDbArchEst is ever
        /// returned from this store.
        /// </summary>
        public IcDbArchEst EstimateIncuCyteDbArchSize(IEnumerable<int> vesselIDs)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public IcDbArchEst EstimateIncuCyteDbArchSize(int vesselID, IEnumerable<ScanDateTime> selectedScans)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// EstimateAllScanDirArchSize, EstimateScanVesselArchSize and EstimateAlysJobArchSize also
        /// throw, including when the optional selectedSwells is left null.
        /// </summary>
        public IEnumerable<ScanDirArchEst> EstimateAllScanDirArchSize(IEnumerable<ScanDateTime> allScanDirs)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public ScanVesselAllDirsArchEst EstimateScanVesselArchSize(VesselArchEstPlan vplan, IEnumerable<Swell> selectedSwells = null)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public AlysJobDirArchEst EstimateAlysJobArchSize(int alysJobID, IEnumerable<ScanDateTime> selectedScans, IEnumerable<Swell> selectedSwells = null)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Throws instead of answering, so a caller can't use it to test whether
        /// archiveDirCandidate lies inside an archive.
        /// </summary>
        public Boolean IsDirInArchive(String archiveDirCandidate)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Returns true regardless of session type; it is the only member in this class that
        /// returns a fixed value instead of throwing or checking the demo flag.
        /// </summary>
        public Boolean AllowsDemoArchiveCreation()
        {
            return true;
        }

        /// <summary>
        /// Both launch overloads throw even when isDemo is true, so the true returned by
        /// AllowsDemoArchiveCreation does not mean a job can be started through this store.
        /// </summary>
        public void LaunchNewArchiveJob(String archiveDir, Int32 driveTypeID, String volumeSerialNumber, ArchiveJobType jobType, User u, IEnumerable<Int32> vesselIDs, long? sizeEstimate_bytes, String volumeName, bool isDemo)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void LaunchNewArchiveJob(String archiveDir, Int32 driveTypeID, String volumeSerialNumber, ArchiveJobType jobType, User u, Int32 vesselID, long? sizeEstimate_bytes, String volumeName, bool isDemo, IEnumerable<ScanDateTime> selectedScans, IEnumerable<Swell> selectedSwells)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Throws, so no target drive candidates are enumerated for an archive session.
        /// </summary>
        public IEnumerable<IArchDriveInfo> GetViaDeviceOrAutoArchiveTargetDriveCandidates()
        {
            throw new IcNotExpectedFunctionalityException();
        }
        #endregion "IArchiveJobStore different from IArchiveJobProcessorServices"


        #region "IArchiveJobProcessorServices set with IArchiveJobStore"
        /// <summary>
        /// The processor-services members below throw on every call, so a caller working through a
        /// job's steps, from GetJobWideSpec onward, fails at whichever call it makes first.
        /// </summary>
        public ArchiveJobWideSpec GetJobWideSpec(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public IArchiveJobSourceUriProvider CreateSourceUriProvider()
        {
            throw new IcNotExpectedFunctionalityException();
        }
        /// <summary>
        /// The start, report, fail and complete calls for the IncuCyte database task all throw, so
        /// there is no task state for them to share here.
        /// </summary>
        public void StartCreateIncuCyteDbTask(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public CreateIncuCyteDbTaskReport GetCreateIncuCyteDbTaskReport(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void FailCreateIncuCyteDbTask(int archiveJobID, string error)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void DoCopyLicenseFilesTask(int archiveJobID, string archiveDir)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopyLicenseFilesTask(int archiveJobID, string error)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void SetStatusArchivingVessels(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Each GetNext...Task method here throws instead of returning a task, and its matching
        /// Complete... method throws too, whatever errors list or error string it receives.
        /// </summary>
        public CopyScanDirTask GetNextCopyScanDirTask(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopyScanDirTask(CopyScanDirTask t, IEnumerable<string> errors)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public CopyScanVesselDirTask GetNextCopyScanVesselDirTask(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopyScanVesselDirTask(CopyScanVesselDirTask t, IEnumerable<string> errors)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public CopyPlateMapTask GetNextCopyPlateMapTask(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopyPlateMapTask(CopyPlateMapTask t, string error)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void SetStatusArchivingAnalysisJobs(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public CopyJobScanDirTask GetNextCopyJobScanDirTask(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopyJobScanDirTask(CopyJobScanDirTask t, IEnumerable<string> errors)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public CopySwimDirTask GetNextCopySwimDirTask(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopySwimDirTask(CopySwimDirTask t, IEnumerable<string> errors)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public CopyJobDbTask GetNextCopyJobDbTask(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopyJobDbTask(CopyJobDbTask t, string error)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void DoCopyIncuCyteDbTask(int archiveJobID, string archiveDir)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCopyIncuCyteDbTask(int archiveJobID, string error)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCreateIncuCyteDbTask(int archiveJobID, string error)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Throws without using archiveDirSize_bytes or insufficientDriveSpace, so no final size or
        /// space flag is recorded.
        /// </summary>
        public void FinalizeArchiveJob(int archiveJobID, long? archiveDirSize_bytes, Boolean insufficientDriveSpace)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public ArchJobReport GetArchiveJobReport(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Deletion through this store throws, both here and in DeleteArchiveJob.
        /// </summary>
        public void DeleteViaClientArchiveJobForClosedProcessor(int archiveJobID, string archJobName)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public bool DoesDeviceDirExist(string dir)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void DoCreateCopyCreationLogTask(int archiveJobID, string archiveDir)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CompleteCreateCopyCreationLogTask(int archiveJobID, string error)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Explicit interface implementation: it can be called only through an
        /// IArchiveJobProcessorServices reference, not on an ArchiveJobStore variable, and it
        /// throws like the rest.
        /// </summary>
        PlateMapState IArchiveJobProcessorServices.GetPlateMapState(int plateMapID)
        {
            throw new IcNotExpectedFunctionalityException();
        }
        #endregion "IArchiveJobProcessorServices set with IArchiveJobStore"


        #region "IArchiveJobStore set with IArchiveJobStore"
        /// <summary>
        /// Returns an empty array in a demo session, so status lists show no jobs; any other
        /// session type, such as an archive session, gets IcNotExpectedFunctionalityException.
        /// </summary>
        public IEnumerable<StatusArchJob> GetArchJobStatuses()
        {
            if (StoreSet.SessionType.IsDemo)
            {
                return new StatusArchJob[] { };
            }
            throw new IcNotExpectedFunctionalityException();
        }

        public void DeleteArchiveJob(int archJobId, int deletingUserID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public Boolean ShouldCleanupAfterArchiveJob(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Throws rather than returning false, so callers can't read the result as no jobs running.
        /// </summary>
        public Boolean AnyCurrentViaClientJobsRunning()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Neither processor log method writes to ArchiveLogStore; both throw.
        /// </summary>
        public void CreateProcessorStartedLog(string archName)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void CreateProcessorResumedLog(string archName)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Throws without comparing freeDriveSpaceBytes to archiveSizeBytes.
        /// </summary>
        public bool VirtualDriveAvailableBytesGreatEnough(long freeDriveSpaceBytes, long archiveSizeBytes)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Throws, so no staging directory is cleaned up here.
        /// </summary>
        public void CleanUpStagingDir(int archJobID)
        {
            throw new IcNotExpectedFunctionalityException();
        }
        #endregion "IArchiveJobStore set with IArchiveJobStore"

    }
}
