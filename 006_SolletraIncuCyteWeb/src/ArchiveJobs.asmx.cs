/*
 * Exposes archive-job operations as an ASMX SOAP service. Every web method follows the same shape:
 * create a typed response, open a fresh IncuCyteDeviceServer inside a using block, delegate to
 * db.ArchiveJobs (or db.Licenses), call Commit after any call that changes state, and catch every
 * exception into the response so no SOAP fault reaches the client. No state is kept on the service
 * instance between calls, so each request stands alone and any order between them is left to the
 * caller. Most of the job is driven by the client: it estimates, adds a job, then repeatedly pulls
 * GetNext* tasks and reports each one back through the matching Complete* method. Creating the
 * IncuCyte database is the one task that runs in the background on the server, and it is followed
 * by polling its report.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Server.WebServices;
using Solletra.IncuCyte.Server.WebServices.Responses;
using System;
using System.Linq;
using System.Web.Services;

namespace Solletra.IncuCyte.Web
{
    /// <summary>
    /// The Namespace value qualifies the SOAP messages and WSDL for this service, and
    /// WsiProfiles.BasicProfile1_1 declares conformance to WS-I Basic Profile 1.1.
    /// ToolboxItem(false) keeps the class out of the designer toolbox.
    /// </summary>
    [WebService(Namespace = "http://archive-service.example/IncuCyteWS/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ArchiveJobs : WebService
    {
        

        /// <summary>
        /// A read-only lookup, so no Commit is made. Failures come back inside the response through
        /// resp.Exception instead of being thrown, so the client has to inspect the response to
        /// tell success from failure.
        /// </summary>
        [WebMethod]
        public GetArchEstPlanResp GetArchEstPlan(int[] vesselIDs)
        {
            // The response is built outside the try, so it still exists and can carry the error
            // when opening the connection itself throws.
            var resp = new GetArchEstPlanResp();
            try
            {
                // Each call gets its own IncuCyteDeviceServer, disposed by using even when an
                // exception is thrown. Nothing is shared with other requests.
                using (var db = new IncuCyteDeviceServer())
                {
                    // Takes several vessel IDs at once, with no per-scan filter. The single-vessel
                    // filtered overload is used by GetFilteredArchEstPlan.
                    resp.Value = db.ArchiveJobs.GetArchEstPlan(vesselIDs);
                }
            }
            catch (Exception ex)
            {
                // Records the failure on the response. Value keeps whatever it held before, which
                // is its default because the assignment never ran.
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Plans for one vessel only, restricted to the given scan times. It calls a different
        /// GetArchEstPlan overload, which takes a single ID and the filter array.
        /// </summary>
        [WebMethod]
        public GetArchEstPlanResp GetFilteredArchEstPlan(int vesselID, ScanDateTimeState[] filterScanTimes)
        {
            var resp = new GetArchEstPlanResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    // Read-only as well, so nothing is committed.
                    resp.Value = db.ArchiveJobs.GetArchEstPlan(vesselID, filterScanTimes);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Returns a byte-count estimate for archiving the listed vessels' database data. The
        /// _bytes suffix on the called method gives the unit.
        /// </summary>
        [WebMethod]
        public EstimateIncuCyteDbArchSizeResp EstimateIncuCyteDbArchSize(int[] vesselIDs)
        {
            var resp = new EstimateIncuCyteDbArchSizeResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    // Passes the vessel IDs through unchanged. The response carries the estimate
                    // in bytes.
                    resp.Value = db.ArchiveJobs.EstimateIncuCyteDbArchSize_bytes(vesselIDs);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// The filtered counterpart of EstimateIncuCyteDbArchSize. It covers one vessel and only
        /// the given scans, and returns bytes.
        /// </summary>
        [WebMethod]
        public EstimateIncuCyteDbArchSizeResp EstimateIncuCyteDbFilteredArchSize(
            int vesselID, ScanDateTimeState[] scans)
        {
            var resp = new EstimateIncuCyteDbArchSizeResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    // Same method name as the unfiltered call, but this overload takes a single
                    // vessel ID plus scans.
                    resp.Value = db.ArchiveJobs.EstimateIncuCyteDbArchSize_bytes(vesselID, scans);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Estimates the archive size for each given scan directory. The results come back as an
        /// array.
        /// </summary>
        [WebMethod]
        public EstimateAllScanDirArchSizeResp EstimateAllScanDirArchSize(ScanDateTimeState[] allScanDirs)
        {
            var resp = new EstimateAllScanDirArchSizeResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    // ToArray forces the result to be fully evaluated while db is still open, so
                    // any deferred enumeration runs before the connection is disposed. It also
                    // gives the SOAP response a serializable array.
                    resp.Value = db.ArchiveJobs.EstimateAllScanDirArchSize_bytes(allScanDirs).ToArray();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Estimates the size of one vessel-plan entry, optionally narrowed to chosen swells. The
        /// wire type SwellState is converted to the domain type Swell before the call.
        /// </summary>
        [WebMethod]
        public EstimateScanVesselArchSizeResp EstimateScanVesselArchSize(
            IncuCyte.Models.Domain.Archiving.Jobs.Estimating.VesselArchEstPlan vplan, SwellState[] selectedSwells)
        {
            var resp = new EstimateScanVesselArchSizeResp();
            try
            {
                // A null selection is forwarded as null, not as an empty list. The conversion
                // happens before the connection opens, so a failing Swell constructor never opens
                // a database.
                var swells =
                    selectedSwells == null
                        ? null
                        : selectedSwells.Select(n => new IncuCyte.Models.Domain.Vessels.Swell(n)).ToList();
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.EstimateScanVesselArchSize_bytes(vplan, swells);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Estimates the archive size of an analysis job, optionally narrowed to chosen scan times
        /// and swells. The swell conversion mirrors EstimateScanVesselArchSize.
        /// </summary>
        [WebMethod]
        public EstimateAlysJobArchSizeResp EstimateAlysJobArchSize(
            int alysJobID, ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells)
        {
            var resp = new EstimateAlysJobArchSizeResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    // This conversion runs inside the using block. Null again stays null, and each
                    // SwellState becomes one Swell.
                    var sw = selectedSwells == null
                        ? null
                        : selectedSwells.Select(n => new IncuCyte.Models.Domain.Vessels.Swell(n)).ToList();
                    resp.Value = db.ArchiveJobs.EstimateAlysJobArchSize_bytes(alysJobID, selectedScanTimes, sw);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Needs no database. It only asks the static ArchIO helper whether the candidate path lies
        /// within an archive. Exceptions from a bad path are returned on the response.
        /// </summary>
        [WebMethod]
        public IsDirInArchiveResp IsDirInArchive(string archiveDirCandidate)
        {
            var resp = new IsDirInArchiveResp();
            try
            {
                // The candidate string is passed unchanged; any trimming or normalisation is left
                // to ArchIO.
                resp.Value = IncuCyte.Models.Domain.Archiving.IO.ArchIO.IsDirInArchive(archiveDirCandidate);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Creates a job covering whole vessels and returns the new job's int ID in the response.
        /// Commit runs only if AddNewArchiveJob returns normally, so a failed insert is never
        /// committed from here.
        /// </summary>
        [WebMethod]
        public GenericWebServiceResp<int> AddNewArchiveJob(string archiveDir, int driveTypeID, string volumeSerialNumber, 
            Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobTypeCode jobType, int userID, 
            int[] vesselIDs, long? sizeEstimate_bytes, string volumeName, bool isDemo)
        {
            var resp = new GenericWebServiceResp<int>();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    // The service version is read from the same connection and stored with the
                    // job.
                    var wsVersion = db.WebServiceVersion;
                    // The two trailing nulls are the scan-time and swell filters. Passing null
                    // means no filtering, which is what separates this method from
                    // AddNewArchiveJobFilterable.
                    resp.Value = db.ArchiveJobs.AddNewArchiveJob(
                        archiveDir, driveTypeID, volumeSerialNumber, jobType, userID, wsVersion, vesselIDs, 
                        sizeEstimate_bytes, volumeName, isDemo, null, null);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// The single-vessel variant of AddNewArchiveJob that takes scan-time and swell filters.
        /// Unlike the estimate methods, it passes the SwellState array straight through, without
        /// turning it into Swell objects.
        /// </summary>
        [WebMethod]
        public GenericWebServiceResp<int> AddNewArchiveJobFilterable(string archiveDir, int driveTypeID, 
            string volumeSerialNumber, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobTypeCode jobType,
            int userID, int vesselID, long? sizeEstimate_bytes, string volumeName, bool isDemo,
            ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells)
        {
            var resp = new GenericWebServiceResp<int>();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    var wsVersion = db.WebServiceVersion;
                    // The single vessel is wrapped in a one-element array so both add methods
                    // share the same ArchiveJobs call.
                    resp.Value = db.ArchiveJobs.AddNewArchiveJob(
                        archiveDir, driveTypeID, volumeSerialNumber, jobType, userID, wsVersion, new[] { vesselID },
                        sizeEstimate_bytes, volumeName, isDemo, selectedScanTimes, selectedSwells);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Read-only fetch of the settings that apply across the whole job.
        /// </summary>
        [WebMethod]
        public GetJobWideSpecResp GetArchiveJobWideSpec(int archiveJobID)
        {
            var resp = new GetJobWideSpecResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetJobWideSpec(archiveJobID);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Starts the database-creation work on a thread-pool thread and returns at once. The
        /// response only reports failures in starting it. Failures in the work itself are recorded
        /// on the job and seen through GetCreateIncuCyteDbTaskReport.
        /// </summary>
        [WebMethod]
        public StartCreateIncuCyteDbTaskResp StartCreateIncuCyteDbTask(int archiveJobID)
        {
            var resp = new StartCreateIncuCyteDbTaskResp();
            try
            {
                // The delegate is passed as its own AsyncState so the callback can get it back and
                // call EndInvoke on the same instance.
                Action<int> dest = DoCreateIncuCyteDbTaskCore;
                dest.BeginInvoke(archiveJobID, DoCreateIncuCyteDbTaskCoreCallback, dest);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Runs in two phases on separate connections. The first marks the task started and
        /// commits, so that mark is stored before the long second phase begins. If either phase
        /// throws, the error is logged and written to the job through CompleteCreateIncuCyteDbTask,
        /// with the phase name and the full report in the text.
        /// </summary>
        private void DoCreateIncuCyteDbTaskCore(int archiveJobID)
            // Recursive scan DB creation -- may take long time, especially if doing entire plate
        {
            using (var db = new IncuCyteDeviceServer())
            {
                try
                {
                    // Phase one: this commit is what makes the started state visible to pollers.
                    db.ArchiveJobs.MarkCreateIncuCyteDbTaskStarted(archiveJobID);
                    db.Commit();

                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    // The failure is recorded through the same connection whose call threw. If
                    // this call or its Commit throws in turn, the exception leaves the method and
                    // surfaces in EndInvoke within the callback.
                    db.ArchiveJobs.CompleteCreateIncuCyteDbTask(archiveJobID, "MarkCreateIncuCyteDbTaskStarted failed: " + ex.GetFullReport());
                    db.Commit();
                    // Returning here skips phase two entirely when the task could not be marked
                    // started.
                    return;
                }
            }

            // A new connection for phase two, so phase one's committed state does not depend on
            // the long-running work.
            using (var db = new IncuCyteDeviceServer())
            {
                try
                {
                    // This call alone is expected to take long, especially for a whole plate.
                    // Commit follows only if it finishes without throwing.
                    db.ArchiveJobs.DoCreateIncuCyteDbTask(archiveJobID);
                    db.Commit();
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    // The error message is prefixed with the failing call's name. A reader of the
                    // task report can therefore tell which phase failed, because phase one uses a
                    // different prefix.
                    db.ArchiveJobs.CompleteCreateIncuCyteDbTask(archiveJobID, "DoCreateIncuCyteDbTask failed: " + ex.GetFullReport());
                    db.Commit();
                }
            }
        }

        /// <summary>
        /// Completes the asynchronous call started in StartCreateIncuCyteDbTask, pairing each
        /// BeginInvoke with its EndInvoke.
        /// </summary>
        private void DoCreateIncuCyteDbTaskCoreCallback(IAsyncResult ar)
        {
            try
            {
                ((Action<int>)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // Nothing else sees this exception, so logging is the only trace left of it.
                SnTrace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The client polls this after StartCreateIncuCyteDbTask, which returns before the
        /// background work ends. Reading the report commits nothing.
        /// </summary>
        [WebMethod]
        public GetCreateIncuCyteDbTaskReportResp GetCreateIncuCyteDbTaskReport(int archiveJobID)
        {
            var resp = new GetCreateIncuCyteDbTaskReportResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetCreateIncuCyteDbTaskReport(archiveJobID);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Marks the copy of the created database as started and commits. The copying itself
        /// happens outside this service call.
        /// </summary>
        [WebMethod]
        public MarkCopyIncuCyteDbTaskStartedResp MarkCopyIncuCyteDbTaskStarted(int archiveJobID)
        {
            var resp = new MarkCopyIncuCyteDbTaskStartedResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.MarkCopyIncuCyteDbTaskStarted(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }


        /// <summary>
        /// Lets the client record a create-database failure. It reuses
        /// CompleteCreateIncuCyteDbTask, the same call the background path makes when a phase
        /// throws.
        /// </summary>
        [WebMethod]
        public FailCreateIncuCyteDbTaskResp FailCreateIncuCyteDbTask(int archiveJobID, string error)
        {
            var resp = new FailCreateIncuCyteDbTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCreateIncuCyteDbTask(archiveJobID, error);
                    db.Commit();

                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Reports that the database copy has finished. The error string is passed through
        /// unchanged.
        /// </summary>
        [WebMethod]
        public CompleteCopyIncuCyteDbTaskResp CompleteCopyIncuCyteDbTask(int archiveJobID, string error)
        {
            var resp = new CompleteCopyIncuCyteDbTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopyIncuCyteDbTask(archiveJobID, error);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Unlike StartCreateIncuCyteDbTask, this runs the license-file copy in the request thread.
        /// It uses two committed phases on separate connections, so the started mark stays stored
        /// even if the copy throws.
        /// </summary>
        [WebMethod]
        public DoCopyLicenseFilesTaskResp DoCopyLicenseFilesTask(int archiveJobID)
        {
            var resp = new DoCopyLicenseFilesTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.MarkCopyLicenseFilesTaskStarted(archiveJobID);
                    db.Commit();
                }
                using (var db = new IncuCyteDeviceServer())
                {
                    // A failure here returns through the response after the started mark has been
                    // committed. No completion is written by this method.
                    db.ArchiveJobs.DoCopyLicenseFilesTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Records the outcome of the license-file copy. The error string is passed through
        /// unchanged.
        /// </summary>
        [WebMethod]
        public CompleteCopyLicenseFilesTaskResp CompleteCopyLicenseFilesTask(int archiveJobID, string error)
        {
            var resp = new CompleteCopyLicenseFilesTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopyLicenseFilesTask(archiveJobID, error);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Hands out the job's next scan-directory copy task. It commits after the fetch, so
        /// whatever the fetch records is stored before the task reaches the client.
        /// </summary>
        [WebMethod]
        public GetNextCopyScanDirTaskResp GetNextCopyScanDirTask(int archiveJobID)
        {
            var resp = new GetNextCopyScanDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetNextCopyScanDirTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Closes a scan-directory task. The task is identified by archive job and scan time, and
        /// its errors are passed as an array.
        /// </summary>
        [WebMethod]
        public CompleteCopyScanDirTaskResp CompleteCopyScanDirTask(
            int archiveJobID, ScanDateTimeState sdt, string[] errors)
        {
            var resp = new CompleteCopyScanDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopyScanDirTask(archiveJobID, sdt, errors);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Hands out the next per-vessel scan-directory copy task and commits after the fetch, like
        /// GetNextCopyScanDirTask.
        /// </summary>
        [WebMethod]
        public GetNextCopyScanVesselDirTaskResp GetNextCopyScanVesselDirTask(int archiveJobID)
        {
            var resp = new GetNextCopyScanVesselDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetNextCopyScanVesselDirTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Closes a per-vessel task, identified by archive job, scan time and vessel.
        /// </summary>
        [WebMethod]
        public CompleteCopyScanVesselDirTaskResp CompleteCopyScanVesselDirTask(
            int archiveJobID, ScanDateTimeState sdt, int vesselID, string[] errors)
        {
            var resp = new CompleteCopyScanVesselDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopyScanVesselDirTask(archiveJobID, sdt, vesselID, errors);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Hands out the next plate-map copy task and commits after the fetch.
        /// </summary>
        [WebMethod]
        public GetNextCopyPlateMapTaskResp GetNextCopyPlateMapTask(int archiveJobID)
        {
            var resp = new GetNextCopyPlateMapTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetNextCopyPlateMapTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Closes a plate-map task, identified by vessel and plate-map ID. It reports a single
        /// error string rather than an array.
        /// </summary>
        [WebMethod]
        public CompleteCopyPlateMapTaskResp CompleteCopyPlateMapTask(
            int archiveJobID, int vesselID, int plateMapID, string error)
        {
            var resp = new CompleteCopyPlateMapTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopyPlateMapTask(archiveJobID, vesselID, plateMapID, error);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }


        /// <summary>
        /// Hands out the next analysis-job scan-directory copy task and commits after the fetch.
        /// </summary>
        [WebMethod]
        public GetNextCopyJobScanDirTaskResp GetNextCopyJobScanDirTask(int archiveJobID)
        {
            var resp = new GetNextCopyJobScanDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetNextCopyJobScanDirTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }
            return resp;
        }


        /// <summary>
        /// Closes that task, keyed by archive job, analysis job ID and scan time.
        /// </summary>
        [WebMethod]
        public CompleteCopyJobScanDirTaskResp CompleteCopyJobScanDirTask(int archiveJobID, int jobID, ScanDateTimeState sdt, string[] errors)
        {
            var resp = new CompleteCopyJobScanDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopyJobScanDirTask(archiveJobID, jobID, sdt, errors);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Hands out the next swim-directory copy task and commits after the fetch.
        /// </summary>
        [WebMethod]
        public GetNextCopySwimDirTaskResp GetNextCopySwimDirTask(int archiveJobID)
        {
            var resp = new GetNextCopySwimDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetNextCopySwimDirTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Closes a swim-directory task for the given analysis job ID, with its errors as an array.
        /// </summary>
        [WebMethod]
        public CompleteCopySwimDirTaskResp CompleteCopySwimDirTask(int archiveJobID, int jobID, string[] errors)
        {
            var resp = new CompleteCopySwimDirTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopySwimDirTask(archiveJobID, jobID, errors);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Hands out the next analysis-job database copy task and commits after the fetch.
        /// </summary>
        [WebMethod]
        public GetNextCopyJobDbTaskResp GetNextCopyJobDbTask(int archiveJobID)
        {
            var resp = new GetNextCopyJobDbTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetNextCopyJobDbTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Closes that task for the given analysis job ID, with a single error string.
        /// </summary>
        [WebMethod]
        public CompleteCopyJobDbTaskResp CompleteCopyJobDbTask(int archiveJobID, int jobID, string error)
        {
            var resp = new CompleteCopyJobDbTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCopyJobDbTask(archiveJobID, jobID, error);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Moves the job's status into its vessel-archiving stage and commits.
        /// </summary>
        [WebMethod]
        public SetStatusArchivingVesselsResp SetStatusArchivingVessels(int archiveJobID)
        {
            var resp = new SetStatusArchivingVesselsResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.SetStatusArchivingVessels(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Moves the job's status into its analysis-job-archiving stage and commits.
        /// </summary>
        [WebMethod]
        public SetStatusArchivingAnalysisJobsResp SetStatusArchivingAnalysisJobs(int archiveJobID)
        {
            var resp = new SetStatusArchivingAnalysisJobsResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.SetStatusArchivingAnalysisJobs(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Ends the job with the measured archive size, which may be null, and a flag for
        /// insufficient drive space. It commits the final state.
        /// </summary>
        [WebMethod]
        public FinalizeArchiveJobResp FinalizeArchiveJob(int archiveJobID, 
            long? archiveDirSize_bytes, bool insufficientDriveSpace)
        {
            var resp = new FinalizeArchiveJobResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.FinalizeArchiveJob(archiveJobID, archiveDirSize_bytes, insufficientDriveSpace);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Deletes a client-run job by both its ID and its name, then commits.
        /// </summary>
        [WebMethod]
        public DeleteViaClientArchiveJobForClosedProcessorResp DeleteViaClientArchiveJobForClosedProcessor(
            int archiveJobID, string archJobName)
        {
            var resp = new DeleteViaClientArchiveJobForClosedProcessorResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.DeleteViaClientArchiveJobForClosedProcessor(archiveJobID, archJobName);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Read-only fetch of the job's report.
        /// </summary>
        [WebMethod]
        public GetArchiveJobReportResp GetArchiveJobReport(int archiveJobID)
        {
            var resp = new GetArchiveJobReportResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetArchiveJobReport(archiveJobID);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Lists candidate target drives. ToArray evaluates the list while the connection is open
        /// and gives SOAP an array to serialize.
        /// </summary>
        [WebMethod]
        public GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp GetViaDeviceOrAutoArchiveTargetDriveCandidates()
        {
            var resp = new GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetViaDeviceOrAutoArchiveTargetDriveCandidates().ToArray();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Read-only lookup of the job's type code.
        /// </summary>
        [WebMethod]
        public GetArchiveJobTypeResp GetArchiveJobType(int archiveJobID)
        {
            var resp = new GetArchiveJobTypeResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetArchiveJobType(archiveJobID);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Checks whether a path exists on the server machine, not on the client.
        /// DirectoryInfo.Exists returns false for a missing directory, while a null or malformed
        /// path makes the constructor throw, and that error is returned on the response.
        /// </summary>
        [WebMethod]
        public DoesDeviceDirExistResp DoesDeviceDirExist(string dir)
        {
            var resp = new DoesDeviceDirExistResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    var dirInfo = new System.IO.DirectoryInfo(dir);
                    resp.Value = dirInfo.Exists;
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Same two-phase pattern as DoCopyLicenseFilesTask. It marks the creation-log task started
        /// and commits, then does the work on a second connection and commits again.
        /// </summary>
        [WebMethod]
        public DoCreateCopyCreationLogTaskResp DoCreateCopyCreationLogTask(int archiveJobID)
        {
            var resp = new DoCreateCopyCreationLogTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.MarkCreateCopyCreationLogTaskStarted(archiveJobID);
                    db.Commit();
                }
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.DoCreateCopyCreationLogTask(archiveJobID);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }


        /// <summary>
        /// Records the outcome of the creation-log task. The error string is passed through
        /// unchanged.
        /// </summary>
        [WebMethod]
        public CompleteCreateCopyCreationLogTaskResp CompleteCreateCopyCreationLogTask(int archiveJobID, string error)
        {
            var resp = new CompleteCreateCopyCreationLogTaskResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CompleteCreateCopyCreationLogTask(archiveJobID, error);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Returns every job status. ToList evaluates the sequence before the connection is
        /// disposed.
        /// </summary>
        [WebMethod]
        public GetArchJobStatusesResp GetArchJobStatuses()
        {
            var resp = new GetArchJobStatusesResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.GetArchJobStatuses().ToList();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Deletes a job on behalf of the given user and commits.
        /// </summary>
        [WebMethod]
        public DeleteViaDeviceArchiveJobResp UserInitiatedDeleteArchiveJob(int archiveJobID, int UserId)
        {
            var resp = new DeleteViaDeviceArchiveJobResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.UserInitiatedDeleteArchiveJob(archiveJobID, UserId);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Read-only check of whether cleanup should follow the job.
        /// </summary>
        [WebMethod]
        public ShouldCleanupAfterArchiveJobResp ShouldCleanupAfterArchiveJob(int archiveJobID)
        {
            var resp = new ShouldCleanupAfterArchiveJobResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.ShouldCleanupAfterArchiveJob(archiveJobID);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Read-only check for running jobs that are driven from the client side.
        /// </summary>
        [WebMethod]
        public AreThereCurrentViaClientJobsRunningResp AreThereCurrentViaClientJobsRunning()
        {
            var resp = new AreThereCurrentViaClientJobsRunningResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.ArchiveJobs.AreThereCurrentViaClientJobsRunning();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Writes a log entry noting that a job processor started, then commits.
        /// </summary>
        [WebMethod]
        public CreateProcessorStartedLogResp CreateProcessorStartedLog(string archName)
        {
            var resp = new CreateProcessorStartedLogResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CreateProcessorStartedLog(archName);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Writes a log entry noting that a job processor resumed, then commits.
        /// </summary>
        [WebMethod]
        public CreateProcessorResumedLogResp CreateProcessorResumedLog(string archName)
        {
            var resp = new CreateProcessorResumedLogResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CreateProcessorResumedLog(archName);
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Compares free space with the archive size through ArchiveJobs; the comparison rule lives
        /// there. The using statement has no braces, so its body is the single assignment below it.
        /// </summary>
        [WebMethod]
        public VirtualDriveAvailableBytesGreatEnoughResp VirtualDriveAvailableBytesGreatEnough(
            long freeDriveSpaceBytes, long archiveSizeBytes)
        {
            var resp = new VirtualDriveAvailableBytesGreatEnoughResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                    resp.Value = db.ArchiveJobs.VirtualDriveAvailableBytesGreatEnough(freeDriveSpaceBytes, archiveSizeBytes);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Cleans the job's staging directory. No Commit is made here, so any database change has
        /// to be handled inside CleanUpStagingDir.
        /// </summary>
        [WebMethod]
        public CleanUpStagingDirectoryResp CleanUpStagingDirectory(int archiveJobID)
        {
            var resp = new CleanUpStagingDirectoryResp();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.ArchiveJobs.CleanUpStagingDir(archiveJobID);
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

        /// <summary>
        /// Reports whether the installed licenses allow demo archives. This is the only method that
        /// reads db.Licenses instead of db.ArchiveJobs.
        /// </summary>
        [WebMethod]
        public GenericWebServiceResp<bool> AllowsDemoArchiveCreation()
        {
            var resp = new GenericWebServiceResp<bool>();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    resp.Value = db.Licenses.MayCreateDemos;
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return resp;
        }

    }
}
