/*
 * Connects an archive job processor on this client to a device's archive-job web service, so each
 * processing step is both done and recorded on that device. Every member builds a new request for
 * the device descriptor held by the shared store set. Values going out are converted to wire types
 * with WsConvert, and results coming back are converted to domain types the same way. Most steps
 * come as a get-next/complete pair for each task kind. Three steps first make the device stage
 * files and then copy those files from its share into the archive directory through
 * CopyFromStaging. The remaining members cover job status, deletion, size estimates and launching
 * new jobs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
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
using Solletra.IncuCyte.Stores;
using Solletra.IO;
using Ws = Solletra.IncuCyte.Client.ArchiveJobWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's archive jobs through its ArchiveJobs service: what an archive job processor on
    /// this client asks of the device, the estimates, launching a job, and the job list and
    /// deletion. The licence-file, database and creation-log steps are the service's own calls,
    /// whose files are then copied from the device's staging share; the directories are copied
    /// through the device's file URIs.
    /// </summary>
    public class ArchiveJobStore : IArchiveJobStore
    {
        /// <summary>
        /// Supplies the device descriptor for every request and also the sibling plate-map store
        /// that GetPlateMapState reads from.
        /// </summary>
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ArchiveJobStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// Read from the store set on every call rather than cached, so all requests go to whatever
        /// descriptor the set holds at that moment.
        /// </summary>
        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        /// <summary>
        /// Wraps a call on the ArchiveJobs service. It builds a request for the current device,
        /// runs the delegate against the service, and returns the typed response. Callers take
        /// .Value from that response or ignore it when the step returns nothing.
        /// </summary>
        private T Call<T>(System.Func<Ws.ArchiveJobs, T> call) where T : Solletra.Messaging.WebServices.IWebServicesResponse
        {
            return new ArchiveJobServiceReq { DeviceDescriptor = Device }.Do(call);
        }

        /// <summary>
        /// Converts a domain scan-time state to its wire form. The complete and estimate calls use
        /// it to name a scan to the device.
        /// </summary>
        private static Ws.ScanDateTimeState Sdt(ScanDateTimeState sdt)
        {
            return WsConvert.To<Ws.ScanDateTimeState>(sdt);
        }

        /// <summary>
        /// A null error list stays null rather than becoming an empty array. Completing with no
        /// errors and completing with an empty list therefore reach the service differently.
        /// </summary>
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
            // Runs after the service call returns, so the licence file and its signature are
            // already staged when the copy starts. If the order were swapped, the copy would find
            // no files or stale ones.
            CopyFromStaging(archiveJobID, archiveDir, f => f.License, f => f.LicenseSignature);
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
            // The task is identified to the device only by its job ID and scan time. The other
            // fields of t are not sent back.
            Call(s => s.CompleteCopyScanDirTask(t.ArchiveJobID, Sdt(t.ScanDateTime), Errors(errors)));
        }

        public CopyScanVesselDirTask GetNextCopyScanVesselDirTask(int archiveJobID)
        {
            return WsConvert.To<CopyScanVesselDirTask>(Call(s => s.GetNextCopyScanVesselDirTask(archiveJobID)).Value);
        }

        public void CompleteCopyScanVesselDirTask(CopyScanVesselDirTask t, IEnumerable<string> errors)
        {
            // Same pattern as the scan-dir step, with the vessel ID added to the key.
            Call(s => s.CompleteCopyScanVesselDirTask(t.ArchiveJobID, Sdt(t.ScanDateTime), t.VesselID, Errors(errors)));
        }

        public CopyPlateMapTask GetNextCopyPlateMapTask(int archiveJobID)
        {
            return WsConvert.To<CopyPlateMapTask>(new GetNextCopyPlateMapTaskReq { DeviceDescriptor = Device }.Do(archiveJobID).Value);
        }

        /// <summary>
        /// Served by the plate-map store of the same store set, not by the archive-job service.
        /// </summary>
        public PlateMapState GetPlateMapState(int plateMapID)
        {
            return StoreSet.PlateMaps().GetPlateMapState(plateMapID);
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
            // Keyed by job ID, analysis job ID and scan time. The error list is passed through
            // Errors, so null stays null.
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
            // Only marks the step as started. The database is expected to be in staging already,
            // placed there by the create-database task that StartCreateIncuCyteDbTask begins,
            // because nothing here creates it.
            Call(s => s.MarkCopyIncuCyteDbTaskStarted(archiveJobID));
            CopyFromStaging(archiveJobID, archiveDir, f => f.ArchIncuCyteDB);
        }

        public void CompleteCopyIncuCyteDbTask(int archiveJobID, string error)
        {
            Call(s => s.CompleteCopyIncuCyteDbTask(archiveJobID, error));
        }

        public void DoCreateCopyCreationLogTask(int archiveJobID, string archiveDir)
        {
            new DoCreateCopyCreationLogTaskReq { DeviceDescriptor = Device }.Do(archiveJobID);
            // The creation-log request comes first so the job database file exists in staging
            // before it is copied.
            CopyFromStaging(archiveJobID, archiveDir, f => f.ArchArchiveJobDB);
        }

        /// <summary>
        /// The device writes the job's licence files and databases into its staging folder
        /// (ArchiveJobsTemp\ID, laid out as the archive is); each file is copied from the device's
        /// ArchiveJobsTemp share to the same place under archiveDir.
        /// </summary>
        private void CopyFromStaging(int archiveJobID, string archiveDir, params System.Func<SpecialFiles, string>[] files)
        {
            // The tracker is attached before Copy runs so that it records each failed file.
            // Failures are only read from it after every file has been tried.
            var copier = new FilesCopier(true);
            var tracker = new FilesCopierTracker(copier);
            var archive = SpecialIO.CreateForArchive(archiveDir);
            foreach (var file in files)
            {
                // Resolves the file's path inside the archive layout built from archiveDir. Each
                // selector picks one of that layout's special files.
                string destination = file(archive.Files);
                // Requires destination to begin with archiveDir. For example, archiveDir C:\A and
                // destination C:\A\Sub\f.db give Sub/f.db after trimming the leading separator and
                // switching to forward slashes. The trim covers both an archiveDir with a trailing
                // separator and one without.
                string relative = destination.Substring(archiveDir.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                // The job ID is appended directly to the formatted share, so any separator before
                // it must come from the format. The result is the share path, then ID/relative,
                // mapped to the local destination.
                copier.Add(IncuCyteConstants.IisShareFormats.ArchiveJobsTemp.FormatSafe(Device) + archiveJobID + "/" + relative, destination);
            }
            copier.Copy();
            // A null result means every file copied. Otherwise all failures are reported together
            // in one exception after the whole batch has run.
            string failures = tracker.GetFailuresString(null);
            if (failures != null)
                throw new IncuCyteException("{0}", failures);
        }

        public void CompleteCreateCopyCreationLogTask(int archiveJobID, string error)
        {
            new CompleteCreateCopyCreationLogTaskReq { DeviceDescriptor = Device }.Do(archiveJobID, error);
        }

        /// <summary>
        /// The measured archive size may be null, and the drive-space flag is sent along with it in
        /// the same final request.
        /// </summary>
        public void FinalizeArchiveJob(int archiveJobID, long? archiveDirSize_bytes, bool insufficientDriveSpace)
        {
            new FinalizeArchiveJobReq { DeviceDescriptor = Device }.Do(archiveJobID, archiveDirSize_bytes, insufficientDriveSpace);
        }

        public ArchJobReport GetArchiveJobReport(int archiveJobID)
        {
            var state = new GetArchiveJobReportReq { DeviceDescriptor = Device }.Do(archiveJobID).Value;
            // A null report state from the device becomes null here rather than an empty report.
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
            // A null array from the device becomes an empty list. The result is materialised, so
            // conversion happens once, here.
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

        /// <summary>
        /// Asks the device whether the candidate directory lies inside an archive. The client does
        /// not decide this itself.
        /// </summary>
        public bool IsDirInArchive(string archiveDirCandidate)
        {
            return Call(s => s.IsDirInArchive(archiveDirCandidate)).Value;
        }

        public bool AllowsDemoArchiveCreation()
        {
            return Call(s => s.AllowsDemoArchiveCreation()).Value;
        }

        private static Ws.ScanDateTimeState[] Sdts(IEnumerable<ScanDateTime> scans)
        {
            // Each ScanDateTime is first wrapped in a ScanDateTimeState and then converted to the
            // wire type. A null sequence stays null, which the filtered calls receive as is.
            return scans == null ? null : scans.Select(t => Sdt(new ScanDateTimeState(t))).ToArray();
        }

        private static Ws.SwellState[] Swells(IEnumerable<Swell> swells)
        {
            // Each Swell goes through a SwellState before conversion. A null selection stays null,
            // so the default of selectedSwells reaches the device as null, not as an empty array.
            return swells == null ? null : swells.Select(s => WsConvert.To<Ws.SwellState>(new SwellState(s))).ToArray();
        }

        public ArchEstPlan GetArchSizeEstPlan(IEnumerable<int> vesselIDs)
        {
            // vesselIDs is materialised inside the delegate, so a null sequence makes ToArray
            // throw ArgumentNullException while the request runs.
            return WsConvert.To<ArchEstPlan>(Call(s => s.GetArchEstPlan(vesselIDs.ToArray())).Value);
        }

        public ArchEstPlan GetArchSizeEstPlan(int vesselID, IEnumerable<ScanDateTime> filterScanTimes)
        {
            return WsConvert.To<ArchEstPlan>(Call(s => s.GetFilteredArchEstPlan(vesselID, Sdts(filterScanTimes))).Value);
        }

        public IcDbArchEst EstimateIncuCyteDbArchSize(IEnumerable<int> vesselIDs)
        {
            return WsConvert.To<IcDbArchEst>(Call(s => s.EstimateIncuCyteDbArchSize(vesselIDs.ToArray())).Value);
        }

        public IcDbArchEst EstimateIncuCyteDbArchSize(int vesselID, IEnumerable<ScanDateTime> filterScanTimes)
        {
            return WsConvert.To<IcDbArchEst>(Call(s => s.EstimateIncuCyteDbFilteredArchSize(vesselID, Sdts(filterScanTimes))).Value);
        }

        public IEnumerable<ScanDirArchEst> EstimateAllScanDirArchSize(IEnumerable<ScanDateTime> allScanDirs)
        {
            return WsConvert.To<List<ScanDirArchEst>>(Call(s => s.EstimateAllScanDirArchSize(Sdts(allScanDirs))).Value);
        }

        public ScanVesselAllDirsArchEst EstimateScanVesselArchSize(VesselArchEstPlan vplan, IEnumerable<Swell> selectedSwells = null)
        {
            // The vessel plan is converted whole to its wire type. Only the chosen swells, or
            // null, are sent with it.
            return WsConvert.To<ScanVesselAllDirsArchEst>(Call(s => s.EstimateScanVesselArchSize(WsConvert.To<Ws.VesselArchEstPlan>(vplan), Swells(selectedSwells))).Value);
        }

        public AlysJobDirArchEst EstimateAlysJobArchSize(int alysJobID, IEnumerable<ScanDateTime> selectedScans, IEnumerable<Swell> selectedSwells = null)
        {
            return WsConvert.To<AlysJobDirArchEst>(Call(s => s.EstimateAlysJobArchSize(alysJobID, Sdts(selectedScans), Swells(selectedSwells))).Value);
        }

        public void LaunchNewArchiveJob(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobType jobType, User u, IEnumerable<int> vesselIDs, long? sizeEstimate_bytes, string volumeName, bool isDemo)
        {
            // The job type goes over the wire as its TypeCode cast to the service's enum, and the
            // user goes over only as its ID. The archive job is created on the device, and nothing
            // local is returned.
            Call(s => s.AddNewArchiveJob(archiveDir, driveTypeID, volumeSerialNumber, (Ws.ArchiveJobTypeCode)jobType.TypeCode, u.ID, vesselIDs.ToArray(), sizeEstimate_bytes, volumeName, isDemo));
        }

        public void LaunchNewArchiveJob(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobType jobType, User u, int vesselID, long? sizeEstimate_bytes, string volumeName, bool isDemo, IEnumerable<ScanDateTime> selectedScans, IEnumerable<Swell> selectedSwells)
        {
            // Single-vessel form of the launch. The selected scans and swells are converted as in
            // the estimates, so null selections stay null.
            Call(s => s.AddNewArchiveJobFilterable(archiveDir, driveTypeID, volumeSerialNumber, (Ws.ArchiveJobTypeCode)jobType.TypeCode, u.ID, vesselID, sizeEstimate_bytes, volumeName, isDemo, Sdts(selectedScans), Swells(selectedSwells)));
        }

        public IEnumerable<IArchDriveInfo> GetViaDeviceOrAutoArchiveTargetDriveCandidates()
        {
            // The converted list of ArchDriveInfo is returned as IArchDriveInfo through enumerable
            // covariance.
            return WsConvert.To<List<ArchDriveInfo>>(Call(s => s.GetViaDeviceOrAutoArchiveTargetDriveCandidates()).Value);
        }
    }
}
