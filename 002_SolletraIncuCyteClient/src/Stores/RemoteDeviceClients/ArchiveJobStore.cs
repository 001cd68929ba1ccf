using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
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
using Solletra.IncuCyte.Stores;
using Ws = Solletra.IncuCyte.Client.ArchiveJobWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's archive jobs through its ArchiveJobs service: what an archive job processor on
    /// this client asks of the device, and the job list and deletion. The licence-file, database
    /// and creation-log steps are the service's own calls (for the database: marking its copy
    /// started); the directories are copied through the device's file URIs.
    /// </summary>
    public class ArchiveJobStore : IArchiveJobStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ArchiveJobStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        private T Call<T>(System.Func<Ws.ArchiveJobs, T> call) where T : Solletra.Messaging.WebServices.IWebServicesResponse
        {
            return new ArchiveJobServiceReq { DeviceDescriptor = Device }.Do(call);
        }

        private static Ws.ScanDateTimeState Sdt(ScanDateTimeState sdt)
        {
            return WsConvert.To<Ws.ScanDateTimeState>(sdt);
        }

        private static string[] Errors(IEnumerable<string> errors)
        {
            return errors == null ? null : errors.ToArray();
        }

        #region IArchiveJobProcessorServices

        public ArchiveJobWideSpec GetJobWideSpec(int archiveJobID)
        {
            return WsConvert.To<ArchiveJobWideSpec>(Call(s => s.GetArchiveJobWideSpec(archiveJobID)).Value);
        }

        public IArchiveJobSourceUriProvider CreateSourceUriProvider()
        {
            return new RemoteArchiveJobSourceUriProvider(Device);
        }

        public void StartCreateIncuCyteDbTask(int archiveJobID)
        {
            Call(s => s.StartCreateIncuCyteDbTask(archiveJobID));
        }

        public CreateIncuCyteDbTaskReport GetCreateIncuCyteDbTaskReport(int archiveJobID)
        {
            var state = Call(s => s.GetCreateIncuCyteDbTaskReport(archiveJobID)).Value;
            return state == null ? null : new CreateIncuCyteDbTaskReport(state);
        }

        public void FailCreateIncuCyteDbTask(int archiveJobID, string error)
        {
            Call(s => s.FailCreateIncuCyteDbTask(archiveJobID, error));
        }

        public void DoCopyLicenseFilesTask(int archiveJobID, string archiveDir)
        {
            Call(s => s.DoCopyLicenseFilesTask(archiveJobID));
        }

        public void CompleteCopyLicenseFilesTask(int archiveJobID, string error)
        {
            Call(s => s.CompleteCopyLicenseFilesTask(archiveJobID, error));
        }

        public void SetStatusArchivingVessels(int archiveJobID)
        {
            new SetStatusArchivingVesselsReq { DeviceDescriptor = Device }.Do(archiveJobID);
        }

        public CopyScanDirTask GetNextCopyScanDirTask(int archiveJobID)
        {
            return WsConvert.To<CopyScanDirTask>(Call(s => s.GetNextCopyScanDirTask(archiveJobID)).Value);
        }

        public void CompleteCopyScanDirTask(CopyScanDirTask t, IEnumerable<string> errors)
        {
            Call(s => s.CompleteCopyScanDirTask(t.ArchiveJobID, Sdt(t.ScanDateTime), Errors(errors)));
        }

        public CopyScanVesselDirTask GetNextCopyScanVesselDirTask(int archiveJobID)
        {
            return WsConvert.To<CopyScanVesselDirTask>(Call(s => s.GetNextCopyScanVesselDirTask(archiveJobID)).Value);
        }

        public void CompleteCopyScanVesselDirTask(CopyScanVesselDirTask t, IEnumerable<string> errors)
        {
            Call(s => s.CompleteCopyScanVesselDirTask(t.ArchiveJobID, Sdt(t.ScanDateTime), t.VesselID, Errors(errors)));
        }

        public CopyPlateMapTask GetNextCopyPlateMapTask(int archiveJobID)
        {
            return WsConvert.To<CopyPlateMapTask>(new GetNextCopyPlateMapTaskReq { DeviceDescriptor = Device }.Do(archiveJobID).Value);
        }

        public PlateMapState GetPlateMapState(int plateMapID)
        {
            throw StoreSet.NotBuilt("ArchiveJobStore.GetPlateMapState");
        }

        public void CompleteCopyPlateMapTask(CopyPlateMapTask t, string error)
        {
            new CompleteCopyPlateMapTaskReq { DeviceDescriptor = Device }.Do(t.ArchiveJobID, t.VesselID, t.PlateMapID, error);
        }

        public void SetStatusArchivingAnalysisJobs(int archiveJobID)
        {
            new SetStatusArchivingAnalysisJobsReq { DeviceDescriptor = Device }.Do(archiveJobID);
        }

        public CopyJobScanDirTask GetNextCopyJobScanDirTask(int archiveJobID)
        {
            return WsConvert.To<CopyJobScanDirTask>(new GetNextCopyJobScanDirTaskReq { DeviceDescriptor = Device }.Do(archiveJobID).Value);
        }

        public void CompleteCopyJobScanDirTask(CopyJobScanDirTask t, IEnumerable<string> errors)
        {
            new CompleteCopyJobScanDirTaskReq { DeviceDescriptor = Device }.Do(t.ArchiveJobID, t.JobID, Sdt(t.ScanDateTime), Errors(errors));
        }

        public CopySwimDirTask GetNextCopySwimDirTask(int archiveJobID)
        {
            return WsConvert.To<CopySwimDirTask>(new GetNextCopySwimDirTaskReq { DeviceDescriptor = Device }.Do(archiveJobID).Value);
        }

        public void CompleteCopySwimDirTask(CopySwimDirTask t, IEnumerable<string> errors)
        {
            new CompleteCopySwimDirTaskReq { DeviceDescriptor = Device }.Do(t.ArchiveJobID, t.JobID, Errors(errors));
        }

        public CopyJobDbTask GetNextCopyJobDbTask(int archiveJobID)
        {
            return WsConvert.To<CopyJobDbTask>(new GetNextCopyJobDbTaskReq { DeviceDescriptor = Device }.Do(archiveJobID).Value);
        }

        public void CompleteCopyJobDbTask(CopyJobDbTask t, string error)
        {
            new CompleteCopyJobDbTaskReq { DeviceDescriptor = Device }.Do(t.ArchiveJobID, t.JobID, error);
        }

        public void DoCopyIncuCyteDbTask(int archiveJobID, string archiveDir)
        {
            Call(s => s.MarkCopyIncuCyteDbTaskStarted(archiveJobID));
        }

        public void CompleteCopyIncuCyteDbTask(int archiveJobID, string error)
        {
            Call(s => s.CompleteCopyIncuCyteDbTask(archiveJobID, error));
        }

        public void DoCreateCopyCreationLogTask(int archiveJobID, string archiveDir)
        {
            new DoCreateCopyCreationLogTaskReq { DeviceDescriptor = Device }.Do(archiveJobID);
        }

        public void CompleteCreateCopyCreationLogTask(int archiveJobID, string error)
        {
            new CompleteCreateCopyCreationLogTaskReq { DeviceDescriptor = Device }.Do(archiveJobID, error);
        }

        public void FinalizeArchiveJob(int archiveJobID, long? archiveDirSize_bytes, bool insufficientDriveSpace)
        {
            new FinalizeArchiveJobReq { DeviceDescriptor = Device }.Do(archiveJobID, archiveDirSize_bytes, insufficientDriveSpace);
        }

        public ArchJobReport GetArchiveJobReport(int archiveJobID)
        {
            var state = new GetArchiveJobReportReq { DeviceDescriptor = Device }.Do(archiveJobID).Value;
            return state == null ? null : ArchJobReport.Create(state);
        }

        public void DeleteViaClientArchiveJobForClosedProcessor(int archiveJobID, string archJobName)
        {
            new DeleteViaClientArchiveJobForClosedProcessorReq { DeviceDescriptor = Device }.Do(archiveJobID, archJobName);
        }

        public bool ShouldCleanupAfterArchiveJob(int archiveJobID)
        {
            return new ShouldCleanupAfterArchiveJobReq { DeviceDescriptor = Device }.Do(archiveJobID).Value;
        }

        public void CreateProcessorStartedLog(string archName)
        {
            new CreateProcessorStartedLogReq { DeviceDescriptor = Device }.Do(archName);
        }

        public void CreateProcessorResumedLog(string archName)
        {
            new CreateProcessorResumedLogReq { DeviceDescriptor = Device }.Do(archName);
        }

        public void CleanUpStagingDir(int archJobID)
        {
            new CleanUpStagingDirReq { DeviceDescriptor = Device }.Do(archJobID);
        }

        #endregion

        public IEnumerable<StatusArchJob> GetArchJobStatuses()
        {
            var resp = new GetArchJobStatusesReq { DeviceDescriptor = Device }.Do();
            return (resp.Value ?? new Ws.StatusArchJob[0]).Select(WsConvert.To<StatusArchJob>).ToList();
        }

        public void DeleteArchiveJob(int archJobId, int deletingUserID)
        {
            Call(s => s.UserInitiatedDeleteArchiveJob(archJobId, deletingUserID));
        }

        public bool AnyCurrentViaClientJobsRunning()
        {
            return new AreThereCurrentViaClientJobsRunningReq { DeviceDescriptor = Device }.Do().Value;
        }

        public bool VirtualDriveAvailableBytesGreatEnough(long freeDriveSpaceBytes, long archiveSizeBytes)
        {
            return new VirtualDriveAvailableBytesGreatEnoughReq { DeviceDescriptor = Device }.Do(freeDriveSpaceBytes, archiveSizeBytes).Value;
        }

        public bool DoesDeviceDirExist(string dir)
        {
            return new DoesDeviceDirExistReq { DeviceDescriptor = Device }.Do(dir).Value;
        }

        public bool IsDirInArchive(string archiveDirCandidate)
        {
            return Call(s => s.IsDirInArchive(archiveDirCandidate)).Value;
        }

        public bool AllowsDemoArchiveCreation()
        {
            return Call(s => s.AllowsDemoArchiveCreation()).Value;
        }

        public ArchEstPlan GetArchSizeEstPlan(IEnumerable<int> vesselIDs) { throw StoreSet.NotBuilt("ArchiveJobStore.GetArchSizeEstPlan"); }
        public ArchEstPlan GetArchSizeEstPlan(int vesselID, IEnumerable<ScanDateTime> filterScanTimes) { throw StoreSet.NotBuilt("ArchiveJobStore.GetArchSizeEstPlan"); }
        public IcDbArchEst EstimateIncuCyteDbArchSize(IEnumerable<int> vesselIDs) { throw StoreSet.NotBuilt("ArchiveJobStore.EstimateIncuCyteDbArchSize"); }
        public IcDbArchEst EstimateIncuCyteDbArchSize(int vesselID, IEnumerable<ScanDateTime> filterScanTimes) { throw StoreSet.NotBuilt("ArchiveJobStore.EstimateIncuCyteDbArchSize"); }
        public IEnumerable<ScanDirArchEst> EstimateAllScanDirArchSize(IEnumerable<ScanDateTime> allScanDirs) { throw StoreSet.NotBuilt("ArchiveJobStore.EstimateAllScanDirArchSize"); }
        public ScanVesselAllDirsArchEst EstimateScanVesselArchSize(VesselArchEstPlan vplan, IEnumerable<Swell> selectedSwells = null) { throw StoreSet.NotBuilt("ArchiveJobStore.EstimateScanVesselArchSize"); }
        public AlysJobDirArchEst EstimateAlysJobArchSize(int alysJobID, IEnumerable<ScanDateTime> selectedScans, IEnumerable<Swell> selectedSwells = null) { throw StoreSet.NotBuilt("ArchiveJobStore.EstimateAlysJobArchSize"); }
        public void LaunchNewArchiveJob(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobType jobType, User u, IEnumerable<int> vesselIDs, long? sizeEstimate_bytes, string volumeName, bool isDemo) { throw StoreSet.NotBuilt("ArchiveJobStore.LaunchNewArchiveJob"); }
        public void LaunchNewArchiveJob(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobType jobType, User u, int vesselID, long? sizeEstimate_bytes, string volumeName, bool isDemo, IEnumerable<ScanDateTime> selectedScans, IEnumerable<Swell> selectedSwells) { throw StoreSet.NotBuilt("ArchiveJobStore.LaunchNewArchiveJob"); }
        public IEnumerable<IArchDriveInfo> GetViaDeviceOrAutoArchiveTargetDriveCandidates() { throw StoreSet.NotBuilt("ArchiveJobStore.GetViaDeviceOrAutoArchiveTargetDriveCandidates"); }
    }
}
