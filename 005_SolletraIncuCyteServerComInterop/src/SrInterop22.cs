/*
 * Exposes device-server operations to a COM client, taking and returning plain ints, floats, bools
 * and strings. Most public methods convert their arguments into domain enums or dates through
 * SrInteropConvert, open a short-lived IncuCyteDeviceServer in a using block, read or write
 * through its repositories, and call Commit after any write. Read methods serialize what they load
 * into text, and many also copy that text into a per-method file under the logs directory through
 * LogLatestTo. On failure most methods trace the exception, pass it to SrInteropErrorLogger and
 * rethrow it; some return a sentinel such as "", 0, -1 or false instead. The class has no fields,
 * so each call works through its own device server or transaction group, and no call depends on an
 * earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.Security;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans.NewScans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Cube = Solletra.IncuCyte.Models.Data.EntityFramework.Cube;
using CubeColor = Solletra.IncuCyte.Models.Devices.Optics.CubeColor;
using CalTestImageInfo = Solletra.IncuCyte.Models.Domain.Images.CalTests.CalTestImageInfo;
using OpticsCalTest = Solletra.IncuCyte.Models.Domain.Diagnostics.OpticsCalTest;
using SpatialCalTest = Solletra.IncuCyte.Models.Domain.Diagnostics.SpatialCalTest;
using FLRCalTest = Solletra.IncuCyte.Models.Domain.Diagnostics.FLRCalTest;
using Solletra.IncuCyte.Repositories.Locals.TransactionGroups;
using Solletra.IncuCyte.Server.BLL;
using Solletra.IncuCyte.Server.ComInterop.Impls.GetProcessingModelMember;
using Solletra.IncuCyte.Server.ComInterop.Logging;
using Solletra.IncuCyte.Server.MyIncuCyte.IO;
using Solletra.IncuCyte.Server.ComInterop.Serializations;
using Solletra.IncuCyte.Server.DomainModel;
using Solletra.IncuCyte.Services.ShutdownRestartTimeManagement;


namespace Solletra.IncuCyte.Server.ComInterop
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach the members only through the ISrInterop22
    /// interface and no class interface is generated; the Guid fixes the CLSID that clients use to
    /// create the object.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("92890C3E-E884-4C1A-BE27-8666752C3FC9")]
    public class SrInterop22 : ISrInterop22
    {
        /// <summary>
        /// Every COM activation runs the third-party initializer before any method on the new
        /// instance can be called.
        /// </summary>
        public SrInterop22()
        {
            IncuCyteServerComInteropInitializer.Initialize3rdParty();
        }


        /// <summary>
        /// Each call gets a new device server, which its caller disposes at the end of a using
        /// block, so repository state and uncommitted changes never carry over from one interop
        /// call to the next.
        /// </summary>
        private static IncuCyteDeviceServer Device()
        {
            return new IncuCyteDeviceServer();
        }

        /// <summary>
        /// Scopes the device server to one analysis job; only GetRemainingAnalysisJobTaskInfo uses
        /// this overload.
        /// </summary>
        private static IncuCyteDeviceServer Device(int jobID)
        {
            return new IncuCyteDeviceServer(jobID);
        }

        /// <summary>
        /// Records one acquired vessel image and returns the ID that Images.Add assigns; the scan
        /// time comes from the caller's string, while AcquiredAt is taken from the local clock at
        /// the moment of the call.
        /// </summary>
        public int CreateVesselImage(string scanDateTime, int vesselID, int imageType, string swell, int imageIndex, int imageFileType, int median, bool useMedian)
        {
            try
            {
                var i = new NewScanVesselImageInfo();
                i.AcquiredAt = DateTime.Now;
                i.FileType = SrInteropConvert.DomainTypes.Enums.ImageFileType(imageFileType);
                i.ImageType = SrInteropConvert.DomainTypes.Enums.ImageType(imageType);
                i.ScanDateTime = SrInteropConvert.BuiltIntTypes.ParseDateTime(scanDateTime);
                i.Site = new SwellSiteState(imageIndex);
                i.Swell = new SwellState(Solletra.IncuCyte.Models.Domain.Vessels.Swell.Parse(swell));
                i.VesselID = vesselID;
                // Median is reset to null and set only when useMedian is true, so a median of 0
                // passed with useMedian false is stored as no median rather than as zero.
                i.Median = null;
                if(useMedian)
                {
                    i.Median = median;
                }

                int vesselImageID = -1;

                // Add and Commit share one device scope, so the image row is committed before the
                // ID is handed back to the COM caller.
                using (var dev = Device())
                {
                    vesselImageID = dev.Images.Add(i);
                    dev.Commit();
                }

                return vesselImageID;
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);

                // Builds a diagnostic line holding the raw scan date string and, where it can, the
                // parsed value, because a bad date string is one way this method can fail.
                var sb = new System.Text.StringBuilder();
                sb.AppendFormat("SDT={0} ", scanDateTime);
                if (!string.IsNullOrEmpty(scanDateTime))
                {
                    // The second parse sits in its own try so that a parse failure here only adds
                    // a marker to the message and does not replace the original exception that is
                    // rethrown below.
                    try
                    {
                        sb.AppendFormat("ParsedSDT={0} ", SrInteropConvert.BuiltIntTypes.ParseDateTime(scanDateTime).ToString());
                    }
                    catch (Exception)
                    {
                        sb.Append("(!err parsing SDT!) ");
                    }
                }

                sb.AppendFormat("VesselID={0} Ex={1}", vesselID, ex);
                LogErr(sb.ToString());
                // A bare throw keeps the original exception and its stack trace for the COM
                // caller.
                throw;
            }
        } //CreateVesselImage(...)


        /// <summary>
        /// Passes a scale or bias value through only when the image type's UseScaleAndBias flag is
        /// set; for example, a value of 1.5 for a type without that flag comes back as null.
        /// </summary>
        private Single? GetScaleBiasOrNull(ScanVesselImageTypeCode itc, Single value)
        {
            bool useScaleAndBias = itc.ToScanVesselImageType().UseScaleAndBias;
            return useScaleAndBias ? value : (Single?)null;
        }


        /// <summary>
        /// Stores a whole scan sent as one serialized string; returns 1 on success and 0 on any
        /// failure, and never lets an exception reach the COM caller.
        /// </summary>
        public int WriteScan(string s)
        {
            try
            {
                // The raw input is written to disk before parsing, so the last string received is
                // still there to inspect if conversion below throws.
                LogLatestTo("WriteScan.txt", s);

                TrayTypeState[] availableTrayTypes;
                // Tray types are loaded in their own short device scope, which is disposed before
                // parsing begins; ToScan needs them to resolve the trays named in the string.
                using (var dev = Device())
                {
                    availableTrayTypes = dev.ReferenceData.GetTrayTypesAvailable().ToArray();
                }

                var scan = SrInteropConvert.DomainTypes.ToScan(s, availableTrayTypes);

                // The transaction group does the actual write of the scan and its analysis jobs,
                // reporting problems through the LogErr callback passed to it.
                var setTrx = new DeviceRepositorySetTrxGroup(null);
                setTrx.AddScanHandlingAlysJobs(scan, LogErr);

                return 1;
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErrWithInteropString(s, ex);
                return 0;
            }
        }
        
        /// <summary>
        /// Parses one metric from its interop string and inserts it keyed by the metric's own scan
        /// time and vessel ID; like WriteScan it returns 1 or 0 rather than throwing.
        /// </summary>
        public int WriteMetric(string s)
        {
            try
            {
                LogLatestTo("WriteMetric.txt", s);

                var metric = SrInteropConvert.DomainTypes.ServerTypes.ToMetric(s);
                BLL.Metrics.InsertMetric(metric.ScanDateTime, metric.VesselID, metric);
                return 1;
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErrWithInteropString(s, ex);
                return 0;
            }
        }

        /// <summary>
        /// Writes an entry to a named file in the logs directory; the path is the directory value
        /// joined to the file name by plain concatenation, with no separator added here.
        /// </summary>
        private void LogLatestTo(string fileNameOnly, string entry)
        {
            // Any failure to write is traced and dropped, so a logging problem never turns a
            // successful interop call into a failed one.
            try
            {
                File.Write(File.SpecialDirectories.Logs + fileNameOnly, entry, false);
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine("Could write to log file: {0}", ex);
            }
        }

        /// <summary>
        /// Returns the next scheduled scan as text, or "" when reading or converting fails.
        /// </summary>
        public string ReadUpcomingScan()
        {
            // The device server is created outside the try, so a failure while constructing it
            // propagates to the caller instead of producing "".
            using(var dev = Device())
            {
                string s = null;
                try
                {
                    var t = dev.Schedules.GetNextToScan(true);
                    s = SrInteropConvert.DomainTypes.ToString(t);
                    LogLatestTo("ReadUpcomingScan.txt", s);
                    return s;
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErrWithInteropString("ReadUpcomingScan", ex);
                    return "";
                }
            }

        }

        /// <summary>
        /// Serializes the available tray types together with all plate vessel types into one
        /// string, since the serializer takes both lists together; returns "" on failure.
        /// </summary>
        public string ReadTrays()
        {
            using(var dev = Device())
            {
                string s = null;
                try
                {
                    var trays = dev.ReferenceData.GetTrayTypesAvailable().ToList();
                    var vesselTypes = dev.ReferenceData.GetVesselTypes(VesselTypeCategoryCode.Plate).ToList();
                    s = SrInteropConvert.DomainTypes.ToString(trays, vesselTypes);
                    LogLatestTo("ReadTrays.txt", s);
                    return s;
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErrWithInteropString("ReadTrays", ex);
                    return "";
                }
            }

        }

        /// <summary>
        /// Dish types are listed ahead of flask types in the output because Concat keeps the order
        /// of its two sources.
        /// </summary>
        public string ReadFlasksAndDishes()
        {
            using(var dev = Device())
            {
                string s = null;
                try
                {
                    var dishes = dev.ReferenceData.GetVesselTypes(VesselTypeCategoryCode.Dish);
                    var flasks = dev.ReferenceData.GetVesselTypes(VesselTypeCategoryCode.Flask);
                    s = SrInteropConvert.DomainTypes.ToString(dishes.Concat(flasks).ToList());
                    LogLatestTo("ReadFlasksAndDishes.txt", s);
                    return s;
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErrWithInteropString("ReadFlasksAndDishes", ex);
                    return "";
                }
            }

        }

        /// <summary>
        /// Same pattern as the other Read methods, limited to the plate vessel category; returns ""
        /// on failure.
        /// </summary>
        public string ReadPlates()
        {
            using(var dev = Device())
            {
                string s = null;
                try
                {
                    var plates = dev.ReferenceData.GetVesselTypes(VesselTypeCategoryCode.Plate);
                    s = SrInteropConvert.DomainTypes.ToString(plates.ToList());
                    LogLatestTo("ReadPlates.txt", s);
                    return s;
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErrWithInteropString("ReadPlates", ex);
                    return "";
                }
            }

        }

        /// <summary>
        /// Same pattern, limited to the slide vessel category; returns "" on failure.
        /// </summary>
        public string ReadSlides()
        {
            using(var dev = Device())
            {
                string s = null;
                try
                {
                    var vessels = dev.ReferenceData.GetVesselTypes(VesselTypeCategoryCode.Slide);
                    s = SrInteropConvert.DomainTypes.ToString(vessels.ToList());
                    LogLatestTo("ReadSlides.txt", s);
                    return s;
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErrWithInteropString("ReadSlides", ex);
                    return "";
                }
            }
        }

        /// <summary>
        /// Checks the licence for an acquisition type; a scan type int that cannot be converted is
        /// logged and rethrown like any other failure.
        /// </summary>
        public bool IsLicensedScanType(int scanType)
        {
            try
            {
                AcquisitionTypeCode at = SrInteropConvert.DomainTypes.Enums.AcquisitionType(scanType);

                using (var dev = Device())
                {
                    return dev.Licenses.IsValidAcquisitionType(at);
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Records the device's current activity with its progress, except in the cases below where
        /// an existing start-up status must be left in place.
        /// </summary>
        public void UpdateDeviceActivity(int deviceActivity, int percentageComplete, int timeToComplete)
        {
            try
            {
                var activity = SrInteropConvert.DomainTypes.Enums.DeviceActivity(deviceActivity);

                using (var dev = Device())
                {
                    //dont let the updater process erase a start-up message...
                    //the strange mapping logic is around that issue...
                    var das = dev.DeviceStatuses.CurrentStatusEntity();
                    // The guard applies only when the stored activity is SystemCancel; for any
                    // other stored activity the update always goes ahead.
                    if (das.DeviceActivityTypeID == (int)DeviceActivityTypeCode.SystemCancel)
                    {
                        // A missing percentage becomes -1, which matches neither branch below, so
                        // the update proceeds.
                        int pct = das.PercentageComplete.GetValueOrDefault(-1);
                        // At 0 percent the stored status is kept and nothing is written; for
                        // example, a stored SystemCancel at 0 blocks every activity update.
                        if (pct == 0)
                        {
                            return;
                        }
                        else if (pct > 0 && pct <= 100)
                        {
                            //start-up battle...just let start-up win...
                            //for strings,.NET IS case-insensitive by DEFAULT
                            bool updaterInProgress = System.Diagnostics.Process.GetProcessesByName(IncuCyteConstants.ProcessAndServiceNames.ControllerUpdateProcess).Any();
                            // Between 1 and 100 percent the stored status is kept only while a
                            // controller update process is running; with no such process, or with
                            // a percentage above 100, the update goes ahead.
                            if (updaterInProgress)
                            {
                                return;
                            }
                        }
                    }

                    // The activity, percentage and time estimate are written together and
                    // committed in one step.
                    dev.DeviceStatuses.UpdateDeviceActivity(activity, percentageComplete, timeToComplete);
                    dev.Commit();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the drawer status int to its domain enum before touching the database, so an
        /// unconvertible value fails before a device server is opened.
        /// </summary>
        public void UpdateDrawerStatus(int drawerStatus)
        {
            try
            {
                var status = SrInteropConvert.DomainTypes.Enums.DrawerStatus(drawerStatus);

                using (var dev = Device())
                {
                    dev.DeviceStatuses.UpdateDrawerStatus(status);
                    dev.Commit();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes one history entry of the kind selected by historyType and returns its log ID, or
        /// -1 when the entry could not be written.
        /// </summary>
        public int AddHistoryEntry(int historyType, string s)
        {
            var logID = -1;
            try
            {
                using(var dev = Device())
                {
                    // Each supported history type maps to its own log method; any other value
                    // throws UnexpectedCaseException, which the catch below turns into the -1
                    // result.
                    switch(historyType)
                    {
                        case (int)HistoryType.DeviceStatus:
                            logID = dev.Logs.AddDeviceEntry(s);
                            break;
                        case (int)HistoryType.GenericError:
                            logID = dev.Logs.AddDeviceGenericErr(s);
                            break;
                        case (int)HistoryType.CameraCommunicationError:
                            logID = dev.Logs.AddDeviceCameraErr(s);
                            break;
                        case (int)HistoryType.DeviceErrorDrawerOpenFailed:
                            logID = dev.Logs.AddDeviceDrawerOpenErr(s);
                            break;
                        case (int)HistoryType.DeviceErrorDrawerCloseFailed:
                            logID = dev.Logs.AddDeviceDrawerCloseErr(s);
                            break;
                        default:
                            throw new UnexpectedCaseException("historyType = {0}", historyType);
                    }

                    dev.Commit();
                }
            }
            catch(Exception ex)
            {
                LogErrWithInteropString(s, ex);
            }

            return logID;
        }
        
        /// <summary>
        /// The three logging helpers forward to SrInteropErrorLogger so every method reports errors
        /// through one place.
        /// </summary>
        private static void LogErrWithInteropString(string interopStr, Exception ex)
        {
            SrInteropErrorLogger.LogErrWithInteropString(interopStr, ex);
        }

        private static void LogErr(Exception ex)
        {
            SrInteropErrorLogger.LogErr(ex);
        }

        private static void LogErr(string message)
        {
            SrInteropErrorLogger.LogErr(message);
        }

        /// <summary>
        /// Sets the scan time on an existing log entry and returns the repository's success flag
        /// after committing; the date is parsed before the device is opened.
        /// </summary>
        public bool UpdateHistoryScanDateTime(int entryID, string scanDateTime)
        {
            try
            {
                var parsedScanDateTime = SrInteropConvert.BuiltIntTypes.ParseDateTime(scanDateTime);
                using (var dev = Device())
                {
                    var success = dev.Logs.UpdateLogEntryScanDateTime(entryID, parsedScanDateTime);
                    dev.Commit();
                    return success;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }
        
        /// <summary>
        /// Starts a host restart in the background and returns to the COM caller without waiting
        /// for it.
        /// </summary>
        public void RebootController(int preRebootSleepMilllisec, bool force)
        {
            try
            {
                // The restart runs inside a delegate so that BeginInvoke can run it on a
                // thread-pool thread.
                Action a = new Action(
                    () =>
                    {
                        LocalShutdownRestartServices restarts = new LocalShutdownRestartServices();
                        restarts.RestartHost(preRebootSleepMilllisec, force);
                    });

                // The delegate is passed as its own async state so the callback can retrieve that
                // same instance and end the call; this catch only covers failures to schedule the
                // work.
                a.BeginInvoke(RebootControllerCallback, a);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Completion callback for the background restart started by RebootController.
        /// </summary>
        private void RebootControllerCallback(IAsyncResult ar)
        {
            try
            {
                // AsyncState holds the delegate that BeginInvoke was given, which is required to
                // call EndInvoke on the matching result.
                Action a = (Action)ar.AsyncState;
                // EndInvoke rethrows any exception raised by the restart. It is logged here, on the
                // pool thread, where nothing could catch it; it does not reach the COM caller.
                a.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
            }
        }

        /// <summary>
        /// Stores the serial number together with the name of the machine running this code, so
        /// both settings are committed in the same step.
        /// </summary>
        public void SetControllerSerialNumber(string controllerSerialNumber)
        {
            try
            {
                using (var dev = Device())
                {
                    dev.AppSettings.ControllerSerialNumber = controllerSerialNumber;
                    dev.AppSettings.ControllerMachineName = System.Environment.MachineName;
                    dev.Commit();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Reports the version of the assembly containing this class, formatted by
        /// Version.ToString.
        /// </summary>
        public string GetAssemblyVersion()
        {
            try
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                return version.ToString();
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }
        
        /// <summary>
        /// Has no try/catch of its own: problems found during pruning are reported through the
        /// LogErr callback, while exceptions thrown by the transaction group propagate to the COM
        /// caller.
        /// </summary>
        public void PruneInvalidLicenseItems()
        {
            var trxGroup = new DeviceRepositorySetTrxGroup(null);
            trxGroup.PruneInvalidLicenseItems(LogErr);
        }

        /// <summary>
        /// Builds one string describing pending work: the analysis suppression flag, whether the
        /// current device activity blocks job processing, the pending analysis jobs and the pending
        /// archive jobs.
        /// </summary>
        public string GetProcessPendingJobs()
        {
            try
            {
                using(var dev = Device())
                {
                    var suppressSrAnaylsisJobProcessing = dev.AppSettings.SuppressSrAnalysisJobProcessing;
                    // Job processing counts as blocked when the current device activity's
                    // processability says it cannot continue.
                    var jobProcessingBlockedByDeviceStatus = !dev.DeviceStatuses.CurrentDeviceActivity.ToDeviceActivity().JobProcessability.AbleToContinue();
                    var propJobs = new List<AlysJob>();

                    // Analysis jobs are included only while licensing is valid; otherwise an empty
                    // list is serialized in their place, while archive jobs are listed either way.
                    if (dev.Licenses.IsLicensingValid)
                    {
                        propJobs.AddRange(dev.Jobs.TableWrap.GetProcessPendingJobs());
                    }

                    // These two status IDs are fixed values passed unchanged to the serializer.
                    var propArchiveJobStatusID = 2;
                    var pendingJobs = dev.ArchiveJobs.TableWraps.ArchiveJobs.GetProcessPendingJobs().ToArray();
                    var abortRequestArchiveJobStatusID = 2;

                    var jobStr = SrInteropConvert.EntityTypes.ToString(suppressSrAnaylsisJobProcessing, jobProcessingBlockedByDeviceStatus, propJobs, propArchiveJobStatusID, pendingJobs, abortRequestArchiveJobStatusID);
                    return jobStr;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the database free-space percentage as the Utils repository reports it.
        /// </summary>
        public double GetDatabasePercentFree()
        {
            try
            {
                using(var dev = Device())
                {
                    var pctFree = dev.Utils.IncuCyteDbPercentFree;
                    return pctFree;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the flag that GetProcessPendingJobs also reports and that
        /// SetSuppressSrAnalysisJobProcessing writes.
        /// </summary>
        public bool GetSuppressSrAnalysisJobProcessing()
        {
            try
            {
                using(var dev = Device())
                {
                    return dev.AppSettings.SuppressSrAnalysisJobProcessing;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the suppression flag and commits it at once, so later GetProcessPendingJobs calls
        /// see the new value.
        /// </summary>
        public void SetSuppressSrAnalysisJobProcessing(bool value)
        {
            try
            {
                using(var dev = Device())
                {
                    dev.AppSettings.SuppressSrAnalysisJobProcessing = value;
                    dev.Commit();
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Stores one temperature reading; the main and predicted temperatures arrive as floats,
        /// while the optics-board, cube-board and camera values arrive as strings that may be
        /// empty.
        /// </summary>
        public void AddDeviceTemperatures(string aDateTime, Single aDegreesCelsius, int aDeviceActivity, string aOpticsBoardDegreesCelcius, string aCubeBoardDegreesCelcius, string aCameraDegreesCelcius, int aAcquistitionType, Single aPredictedTempCelcius)
        {
            try
            {
                DeviceActivityTypeCode da = SrInteropConvert.DomainTypes.Enums.DeviceActivity(aDeviceActivity);

                // An empty or unparsable board or camera value becomes null instead of failing the
                // whole reading.
                Single? gb = ToDeviceTemperatureFloat(aOpticsBoardDegreesCelcius);
                Single? ob = ToDeviceTemperatureFloat(aCubeBoardDegreesCelcius);
                Single? cam = ToDeviceTemperatureFloat(aCameraDegreesCelcius);

                DateTime dt = SrInteropConvert.BuiltIntTypes.ParseDateTime(aDateTime);

                // The optics-board value is passed as the constructor's fourth argument and the
                // cube-board value as the fifth, with the camera value last.
                IncuCyte.Models.Devices.DeviceTemperature t = new IncuCyte.Models.Devices.DeviceTemperature(dt, da,
                    aDegreesCelsius,
                    gb,
                    ob,
                    aPredictedTempCelcius,
                    aAcquistitionType,
                    cam);

                using(var dev = Device())
                {
                    dev.DeviceTemperatures.Add(t);
                    dev.Commit();
                }

            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the readings from the last minutesToRetrieve minutes, one per line.
        /// </summary>
        public string GetRecentTemperatureData(int minutesToRetrieve)
        {
            // Zero or negative minutes are traced and answered with an empty list in the normal
            // output format rather than an error.
            if (minutesToRetrieve <= 0)
            {
                SnTrace.WriteLine(string.Format("GetRecentTemperatureData::{0}", minutesToRetrieve));
                return SrInteropConvert.BuiltStringTypes.ConvertToCountThenStringOnEachLine(new List<string>());
            }
            
            try
            {
                using (var dev = Device())
                {
                    // The window ends at the current local time; for example, 30 minutes requested
                    // at 10:00 covers 09:30 to 10:00.
                    var end = DateTime.Now;
                    var begin = end.Subtract(TimeSpan.FromMinutes(minutesToRetrieve));

                    var r = dev.DeviceTemperatures.GetDeviceTemperatures(begin, end);

                    string s = TemperatureDataValuesToString(r);
                    LogLatestTo("ReadRecentTemperatureData.txt", s);
                    return s;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Turns each reading into one line and hands the list to
        /// ConvertToCountThenStringOnEachLine, the same wrapper used for the empty result above.
        /// </summary>
        private string TemperatureDataValuesToString(IEnumerable<IncuCyte.Models.Devices.DeviceTemperature> temperatures)
        {
            var list = new List<string>();

            foreach (var t in temperatures)
            {
                var text = TemperatureDataToString(t);
                list.Add(text);
            }

            return SrInteropConvert.BuiltStringTypes.ConvertToCountThenStringOnEachLine(list);
        }

        /// <summary>
        /// Each line has four space-separated fields: the device time, the activity code as an int,
        /// the acquisition type ID and the gantry board temperature; the other stored temperatures
        /// are not included.
        /// </summary>
        private string TemperatureDataToString(IncuCyte.Models.Devices.DeviceTemperature t)
        {
            string s1 = SrInteropConvert.BuiltIntTypes.ToString(t.DeviceDateTime);
            int s2 = (int)t.DeviceActivity;
            return string.Format("{0} {1} {2} {3}", s1, s2, t.AcquisitionTypeID, t.GantryBoardDegreesCelcius);
        }

        /// <summary>
        /// Converts an optional temperature string to a nullable float: null or empty gives null,
        /// "37.5" gives 37.5, and anything Single.Parse rejects is traced and also gives null.
        /// </summary>
        private Single? ToDeviceTemperatureFloat(string s)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                {
                    return null;
                }

                // Single.Parse with no format provider uses the current culture, so the decimal
                // separator expected depends on the host's regional settings.
                return Single.Parse(s);
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                return null;
            }

        }

        /// <summary>
        /// Both version getters return product versions supplied by the File helper and log and
        /// rethrow on failure.
        /// </summary>
        public string GetMivoVioVersion()
        {
            try
            {
                return File.GetMivoVioFileProductVersion();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        public string GetJobProcessorVersion()
        {
            try
            {
                return File.GetJobProcessorFileProductVersion();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Marks the on-demand scan scheduled at the given time as completed and commits; the time
        /// string is parsed before the device is opened.
        /// </summary>
        public void DeleteScanOnDemandScanTime(string aScanDateTime)
        {
            try
            {
                var sdtX = SrInteropConvert.BuiltIntTypes.ParseDateTime(aScanDateTime);
                using (var dev = Device())
                {
                    dev.Schedules.OnDemandScanCompleted(sdtX);
                    dev.Commit();
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// The licence report is built with "\n" as its line separator before its description is
        /// returned.
        /// </summary>
        public string GetLicensingDescription()
        {
            try
            {
                using(var dev = Device())
                {
                    return dev.Licenses.GetLicensesReport("\n").GetDescription();
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Loads every objective row, licensed or not, and passes the IDs of the licensed ones
        /// alongside them to the serializer.
        /// </summary>
        public string GetAllObjectives()
        {
            try
            {
                using(var dev = Device())
                {
                    var allObjectivesInTable = dev.DbContext.MainDbContext.DB.Objectives.Select(o => o).ToList();
                    var validObjectiveIDs = dev.Licenses.ValidObjectiveIDs.ToArray();
                    var s = SrInteropConvert.EntityTypes.ToString(allObjectivesInTable, validObjectiveIDs);
                    LogLatestTo("ReadAllObjectives.txt", s);
                    return s;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Serializes every row of the cube table and copies the result to the logs directory.
        /// </summary>
        public string GetAllCubes()
        {
            try
            {
                using(var dev = Device())
                {
                    var cubes = dev.DbContext.MainDbContext.DB.Cubes.Select(c => c).ToList();
                    var s = SrInteropConvert.EntityTypes.ToString(cubes);
                    LogLatestTo("ReadAllCubes.txt", s);
                    return s;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up the pass criteria for each of the cube's two colours with this objective and
        /// serializes both; a colour without criteria is passed to the serializer as null.
        /// </summary>
        private string GetFlrCalTestPassCriteria(IncuCyteDeviceServer d, int aObjectiveID, Cube c)
        {
            CubeColorObjectiveFlrCalTestPassCriteria t1 = Criteria(d, c.CubeColor1ID, aObjectiveID);
            CubeColorObjectiveFlrCalTestPassCriteria t2 = Criteria(d, c.CubeColor2ID, aObjectiveID);
            var s = SrInteropConvert.EntityTypes.ToString(t1, t2);
            LogLatestTo("ReadFlrCalTestPassCriteria.txt", s);
            return s;
        }

        /// <summary>
        /// Returns the fluorescence calibration pass criteria for an objective and cube pair, or ""
        /// when either ID does not match a row.
        /// </summary>
        public string GetFlrCalTestPassCriteria(int aObjectiveID, int aCubeID)
        {
            try
            {
                using(var dev = Device())
                {
                    var o = dev.DbContext.MainDbContext.TableWraps.Objectives.GetObjective(aObjectiveID);
                    if (o == null)
                    {
                        return "";
                    }

                    var c = dev.DbContext.MainDbContext.TableWraps.Cubes.GetCube(aCubeID);
                    if (c == null)
                    {
                        return "";
                    }

                    return GetFlrCalTestPassCriteria(dev, o.ObjectiveID, c);
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the first criteria row for the colour and objective pair, or null when the cube
        /// has no colour in that slot or no row matches.
        /// </summary>
        private CubeColorObjectiveFlrCalTestPassCriteria Criteria(IncuCyteDeviceServer d, int? cubeColorIDNullable, int objectiveID)
        {
            if (!cubeColorIDNullable.HasValue)
            {
                return null;
            }

            // The nullable ID is copied to a plain int so the query compares against a non-null
            // value.
            var cubeColorID = cubeColorIDNullable.Value;
            return d.DbContext.MainDbContext.DB.CubeColorObjectiveFlrCalTestPassCriterias.Where(c => c.CubeColorID == cubeColorID && c.ObjectiveID == objectiveID).FirstOrDefault();
        }

        /// <summary>
        /// Delegates to a transaction group scoped to the job ID, which performs its own writes
        /// without a device server opened here.
        /// </summary>
        public void MarkJobAsCatastrophicFailure(int jobID)
        {
            try
            {
                var tg = new DeviceRepositorySetTrxGroup(jobID);
                tg.MarkJobAsCatastrophicFailure();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Registers a calibration test image, then returns the full local file path where the
        /// caller should write it, after making sure its folder exists.
        /// </summary>
        public string CreateCalTestImage(int acquisitionObjectiveId, int calTestId, int calTestImageType, int imageFileType, Single scale, Single bias, int calTestTypeId, Int16 widthPixels, Int16 heightPixels, Single micronsPerPixel, string friendlyName, string filePrefix)
        {
            try
            {
                using (var dev = Device())
                {
                    var ictv = SrInteropConvert.DomainTypes.Enums.CalTestImageType(calTestImageType);
                    var iftv = SrInteropConvert.DomainTypes.Enums.ImageFileType(imageFileType);
                    var cttv = SrInteropConvert.DomainTypes.Enums.CalTestType(calTestTypeId);
                    // Invalid file-name characters are removed from the prefix, and the cleaned
                    // prefix is used both for the stored record and for the returned path, so the
                    // two agree.
                    var p2 = filePrefix.RemoveInvalidFileChars("");
                    dev.Images.InsertCalTestImageInfo(acquisitionObjectiveId, calTestId, ictv, iftv, scale, bias, cttv, widthPixels, heightPixels, micronsPerPixel, friendlyName, p2);
                    // The image record is committed before the folder is created, so a failure
                    // creating the folder leaves the committed record in place and the exception
                    // is logged and rethrown.
                    dev.Commit();

                    var f = CalTestImageInfo.DeviceLocalFileFullName(calTestId, cttv, ictv, iftv, p2);
                    // Despite its name this is the index of the last directory separator; for a
                    // path such as C:\a\b\img.png the folder created is C:\a\b, and a path with no
                    // separator gives -1, which makes Substring throw.
                    var fileDotIndex = f.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    System.IO.Directory.CreateDirectory(f.Substring(0, fileDotIndex));
                    return f;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Saves an optics calibration result for an objective and cube and returns the new
        /// calibration test ID.
        /// </summary>
        public int SaveOpticsCalTest(int objectiveID, int cubeID, string calDateTime, bool result, string diagnosticEntry)
        {
            try
            {
                var sdtX = SrInteropConvert.BuiltIntTypes.ParseDateTime(calDateTime);
                using (var dev = Device())
                {
                    var o = dev.ReferenceData.GetObjective(objectiveID);
                    var c = dev.ReferenceData.GetCube(cubeID);
                    // The diagnostic text is written as a log entry while the test object is
                    // built, and its ID is stored on the test; the single Commit below then saves
                    // both the log entry and the test.
                    var t = new OpticsCalTest()
                    {
                        Cube = c,
                        Objective = o,
                        DateTime = sdtX,
                        Result = result,
                        DiagnosticEntryID = dev.Logs.AddCalTest(diagnosticEntry)
                    };
                    var calTestID = dev.Diagnostics.AddOpticsCalTest(t);
                    dev.Commit();
                    return calTestID;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);

                // The failure message mirrors the one in CreateVesselImage, adding the raw and
                // parsed calibration time and the test kind.
                var sb = new System.Text.StringBuilder();
                sb.AppendFormat("SDT={0} ", calDateTime);
                if (!string.IsNullOrEmpty(calDateTime))
                {
                    try
                    {
                        sb.AppendFormat("ParsedSDT={0} ", SrInteropConvert.BuiltIntTypes.ParseDateTime(calDateTime).ToString());
                    }
                    catch (Exception)
                    {
                        sb.Append("(!err parsing SDT!) ");
                    }
                }

                sb.AppendFormat("OpticsCalTest Ex={0}", ex);
                LogErr(sb.ToString());
                throw;
            }
        }

        /// <summary>
        /// Saves a spatial calibration result for an objective and drawer position and returns the
        /// new calibration test ID.
        /// </summary>
        public int SaveSpatialCalTest(int objectiveID, int position, bool confirmTest, string calDateTime, bool result, string diagnosticEntry)
        {
            try
            {
                var sdtX = SrInteropConvert.BuiltIntTypes.ParseDateTime(calDateTime);
                using (var dev = Device())
                {
                    var o = dev.ReferenceData.GetObjective(objectiveID);
                    // The position int is cast straight to DrawerTrayPositionCode; a C# enum cast
                    // accepts any int, so no range check happens here.
                    var t = new SpatialCalTest()
                    {
                        Objective = o,
                        ConfirmTest = confirmTest,
                        DateTime = sdtX,
                        Position = (Solletra.IncuCyte.Models.Devices.Drawers.DrawerTrayPositionCode)position,
                        Result = result,
                        DiagnosticEntryID = dev.Logs.AddCalTest(diagnosticEntry)
                    };
                    var calTestID = dev.Diagnostics.AddSpatialCalTest(t);
                    dev.Commit();
                    return calTestID;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);

                var sb = new System.Text.StringBuilder();
                sb.AppendFormat("SDT={0} ", calDateTime);
                if (!string.IsNullOrEmpty(calDateTime))
                {
                    try
                    {
                        sb.AppendFormat("ParsedSDT={0} ", SrInteropConvert.BuiltIntTypes.ParseDateTime(calDateTime).ToString());
                    }
                    catch (Exception)
                    {
                        sb.Append("(!err parsing SDT!) ");
                    }
                }

                sb.AppendFormat("SpatialCalTest Ex={0}", ex);
                LogErr(sb.ToString());
                throw;
            }
        }

        /// <summary>
        /// Saves a fluorescence calibration result for an objective and cube, following the same
        /// steps and error message as SaveOpticsCalTest.
        /// </summary>
        public int SaveFlrCalTest(int objectiveID, int cubeID, string calDateTime, bool result, string diagnosticEntry)
        {
            try
            {
                var sdtX = SrInteropConvert.BuiltIntTypes.ParseDateTime(calDateTime);
                using (var dev = Device())
                {
                    var o = dev.ReferenceData.GetObjective(objectiveID);
                    var c = dev.ReferenceData.GetCube(cubeID);
                    var t = new FLRCalTest()
                    {
                        Cube = c,
                        Objective = o,
                        DateTime = sdtX,
                        Result = result,
                        DiagnosticEntryID = dev.Logs.AddCalTest(diagnosticEntry)
                    };
                    var calTestID = dev.Diagnostics.AddFlrCalTest(t);
                    dev.Commit();
                    return calTestID;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);

                var sb = new System.Text.StringBuilder();
                sb.AppendFormat("SDT={0} ", calDateTime);
                if (!string.IsNullOrEmpty(calDateTime))
                {
                    try
                    {
                        sb.AppendFormat("ParsedSDT={0} ", SrInteropConvert.BuiltIntTypes.ParseDateTime(calDateTime).ToString());
                    }
                    catch (Exception)
                    {
                        sb.Append("(!err parsing SDT!) ");
                    }
                }

                sb.AppendFormat("FlrCalTest Ex={0}", ex);
                LogErr(sb.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns the stored device tag as saved by SetDeviceTag.
        /// </summary>
        public string GetDeviceTag()
        {
            try
            {
                using(var dev = Device())
                {
                    return dev.AppSettings.DeviceTag;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Derives the device tag from the stored system identifier through DeviceTagProvider and
        /// saves it, so it takes no argument from the caller.
        /// </summary>
        public void SetDeviceTag()
        {
            try
            {
                using(var dev = Device())
                {
                    var provider = new DeviceTagProvider();

                    var identifier = dev.AppSettings.SystemIdentifier;
                    var tag = provider.GetTag(identifier);

                    dev.AppSettings.DeviceTag = tag;
                    dev.Commit();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Cleans up archive jobs treated as orphaned by the archive repository and commits the
        /// result.
        /// </summary>
        public void CleanUpOrphanedArchiveJobs()
        {
            try
            {
                using(var dev = Device())
                {
                    dev.ArchiveJobs.CleanUpViaClientOrphanedJobs();
                    dev.Commit();
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up one archive job and converts it into the drive-check text.
        /// </summary>
        public string GetArchiveJobDriveCheckInfo(int archiveJobID)
        {
            try
            {
                using(var dev = Device())
                {
                    var aj = dev.ArchiveJobs.TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
                    return SrInteropConvert.EntityTypes.ToGetArchiveJobDriveInfoString(aj);
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes an archive job, recording the given final status and optional log text.
        /// </summary>
        public void DeleteArchiveJob(int archiveJobID, int archiveJobStatusID, string optionalLogEntry)
        {
            try
            {
                using (var dev = Device())
                {
                    var aj = dev.ArchiveJobs.TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
                    // Convert.ToByte throws OverflowException for values outside 0 to 255, so a
                    // status of 300 fails here and is logged and rethrown.
                    var st = Convert.ToByte(archiveJobStatusID);
                    var status = dev.DbContext.ArchiveJobDbContext.TypeConverter.ConvertArchiveJobStatusID(st);
                    
                    dev.ArchiveJobs.SrDeleteArchiveJob(archiveJobID, status, optionalLogEntry);
                    dev.Commit();
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Reports whether the archive repository considers the job deleted.
        /// </summary>
        public bool IsArchiveJobDeleted(int archiveJobID)
        {
            try
            {
                using (var dev = Device())
                {
                    return dev.ArchiveJobs.IsArchiveJobDeleted(archiveJobID);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Describes the remaining tasks of an analysis job, or returns "" when there is nothing
        /// left to describe.
        /// </summary>
        public string GetRemainingAnalysisJobTaskInfo(int jobID)
        {
            try
            {
                string ij;

                using(var dev = Device(jobID))
                {
                    var alysJob = dev.Jobs.TableWrap.GetProcessPendingJob(jobID);
                    var taskSummaries = dev.Jobs.GetIncompleteJobTaskSummaries(jobID);

                    // Task text is produced only when the job is still pending and has at least
                    // one incomplete task; it includes the job type and the earliest scan time
                    // linked to the job.
                    if (alysJob != null && taskSummaries.Any())
                    {
                        var jobType = DbEnumTypeConverter.ToJobTypeCode(alysJob.AlysJobTypeID).ToJobType();
                        var minScanDateTime = dev.DbContext.MainDbContext.TableWraps.JobScanDateTimes.GetMin(jobID);
                        ij = SrInteropConvert.EntityTypes.ConvertRemainingJobTasks(jobType, minScanDateTime, taskSummaries);
                    }
                    else
                    {
                        ij = "";

                        // A pending job with no incomplete tasks is finalized here, so a job whose
                        // tasks have all finished gets closed while its remaining tasks are
                        // queried.
                        if (alysJob != null)
                        {
                            try
                            {
                                dev.Jobs.Helper.EnsureTasklessJobFinalized(jobID);
                                dev.Commit();
                            }
                            catch (System.Data.Linq.ChangeConflictException ex)
                            {
                                //someon else beat me to it, so i'll be quiet
                                //but, I should write this out
                                SnTrace.WriteLine(ex);
                                SnTrace.WriteLine("Someone else beat me to closing the job so I'll quit quietly.");
                            }
                        }
                    }
                }

                return ij;
            }
            catch (JobDbNotFoundJobDeletedException ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                return "";
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }
        
        /// <summary>
        /// The system culture is rendered with four-space indentation and "\n" between lines.
        /// </summary>
        public string GetCurrentCultureInfo()
        {
            try
            {
                var info = Globalization.SnCultureInfo.GetCurrentSystemCultureInfo();
                return info.ToString("    ", "\n");
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the version straight from a new device server created without Device().
        /// </summary>
        public string GetWebServiceVersion()
        {
            try
            {
                var device = new IncuCyteDeviceServer();
                return device.WebServiceVersion;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Serializes one scan pattern looked up by its ID and copies the text to the logs
        /// directory.
        /// </summary>
        public string GetScanPattern(int scanPatternID)
        {
            try
            {
                using(var dev = Device())
                {
                    var scanPattern = dev.ReferenceData.GetScanPatternEntity(scanPatternID);
                    var s = SrInteropConvert.EntityTypes.ToString(scanPattern);
                    LogLatestTo("ReadScanPatternByID.txt", s);
                    return s;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the ID of the cube in the current optics configuration as a string and copies it
        /// to the logs directory.
        /// </summary>
        public string GetCurrentCubeID()
        {
            try
            {
                using(var dev = Device())
                {
                    var lc = dev.Schedules.CurrentOpticsConfig;
                    var s = lc.Cube.ID.ToString();
                    LogLatestTo("GetCurrentCubeID.txt", s);
                    return s;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Saves colour image medians parsed from the input string and returns the swell text that
        /// SaveImageMedians reports; on any failure it logs the input and returns an empty string
        /// instead of throwing.
        /// </summary>
        public string WriteColorImageMedians(string medianWithIdentifier)
        {
            string swell = string.Empty;
            try
            {
                var optInfo = SrInteropConvert.DomainTypes.ToScanVesselImageInfoMedians(medianWithIdentifier);
                using (var dev = Device())
                {
                    swell = dev.Images.SaveImageMedians(optInfo);
                    dev.Commit();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErrWithInteropString(medianWithIdentifier, ex);
            }
            return swell;
        }

        /// <summary>
        /// Serializes all focus offset rows together with the cube-to-colour rows the serializer is
        /// given to interpret them.
        /// </summary>
        public string GetAllFocusOffsets()
        {
            try
            {
                using (var dev = Device())
                {
                    var focusOffsets = dev.DbContext.MainDbContext.DB.FocusOffsets.ToArray();
                    var cubeCubeColors = dev.DbContext.MainDbContext.DB.CubeCubeColors.ToArray();
                    var s = SrInteropConvert.EntityTypes.ToString(focusOffsets, cubeCubeColors);
                    LogLatestTo("ReadAllFocusOffsets.txt", s);
                    return s;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the stored system identifier, the same value SetDeviceTag derives the tag from.
        /// </summary>
        public string GetSystemIdentifier()
        {
            try
            {
                using(var dev = Device())
                {
                    return dev.AppSettings.SystemIdentifier;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the last scan status from an int that must be a defined LastScanStatusCode value.
        /// </summary>
        public void SetLastScanStatus(int lastScanStatusCodeInt)
        {
            try
            {
                // Enum.GetName returns null for an int that is not a defined member, so an
                // undefined value is rejected with ArgumentException, which is logged and
                // rethrown.
                var name = System.Enum.GetName(typeof(LastScanStatusCode), lastScanStatusCodeInt);
                if (string.IsNullOrEmpty(name))
                {
                    throw new ArgumentException(string.Format("{0} is not an element of the enumeration LastScanStatusCode.", lastScanStatusCodeInt), "lastScanStatusCodeInt");
                }
                // Parsing by the name just found converts the int to its enum member.
                var st = (LastScanStatusCode)System.Enum.Parse(typeof(LastScanStatusCode), name);

                using(var dev = Device())
                {
                    dev.DeviceStatuses.SetLastScanStatus(st);
                    dev.Commit();
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Sets or clears the immutables flag on a vessel and commits the change.
        /// </summary>
        public void SetVesselImmutablesFlag(int vesselId, bool immutablesOn)
        {
            try
            {
                using(var dev = Device())
                {
                    dev.Vessels.UpdateVesselImmutablesFlag(vesselId, immutablesOn);
                    dev.Commit();
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the immutables flag straight from the vessel row.
        /// </summary>
        public bool GetVesselImmutablesFlag(int vesselId)
        {
            try
            {
                using(var dev = Device())
                {
                    return dev.Vessels.GetVesselRow(vesselId).ImmutablesOn;
                }
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Records the cube the device detected; returns false when the schedule repository reports
        /// no update, in which case nothing is committed, and also on any exception.
        /// </summary>
        public bool SetDetectedCube(int cubeId)
        {
            // The device server is created outside the try, so a failure during construction
            // propagates instead of returning false.
            using(var dev = Device())
            {
                try
                {
                    if (!dev.Schedules.UpdateDetectedCube(cubeId))
                    {
                        return false;
                    }
                    dev.Commit();
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErr(ex);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Lists the fixed database tables that have an identity column, in the count-then-lines
        /// format.
        /// </summary>
        public string GetIncuCyteDbTablesWithIdentityColumns()
        {
            using(var dev = Device())
            {
                try
                {
                    var names = dev.Utils.GetFixedIncuCyteDbTableNamesWithIdentityColumn();
                    var text = SrInteropConvert.BuiltStringTypes.ConvertToCountThenStringOnEachLine(names);
                    return text;
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErr(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Stores a QC pass or fail result for a vessel; the change is committed only when the
        /// repository reports success, and the caller gets no signal when it does not.
        /// </summary>
        public void SetPassFailCellTypeForQC(int vesselId, string passFail)
        {
            using(var dev = Device())
            {
                try
                {
                    var success = dev.Vessels.UpdateQcVesselResult(vesselId, passFail);
                    if (success)
                    {
                        dev.Commit();    
                    }
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LogErr(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reports whether automation mode is both supported and enabled, as the automation
        /// repository decides.
        /// </summary>
        public bool IsAutomationModeEnabled()
        {
            try
            {
                using (var dev = Device())
                {
                    return dev.Automation.AutomationModeSupportedAndEnabled();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the build type ID from the current hardware configuration row.
        /// </summary>
        public int GetBuildType()
        {
            try
            {
                using (var dev = Device())
                {
                    var hwConfig = dev.DbContext.MainDbContext.TableWraps.HardwareConfigs.GetCurrentHardwareConfig();
                    var model = hwConfig.BuildTypeID;
                    return model;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the largest tray-position count known to the reference data.
        /// </summary>
        public int GetMaxTrayPositions()
        {
            try
            {
                using (var dev = Device())
                {
                    return dev.ReferenceData.GetTrayPositionCountMax();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the objective ID of the current optics configuration, or 0 when no objective is
        /// set.
        /// </summary>
        public int GetActiveObjectiveID()
        {
            try
            {
                using (var dev = Device())
                {
                    var lc = dev.Schedules.CurrentOpticsConfig;
                    return lc.Objective == null ? 0 : lc.Objective.ID;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the stored model value and returns its friendly name.
        /// </summary>
        public string GetModelName()
        {
            try
            {
                using (var dev = Device())
                {
                    var hardwareVersion = dev.DeviceStatuses.GetIcModel();

                    var icModel = hardwareVersion.ToIcModel();
                    return icModel.FriendlyName;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Exposes the same licensing check that GetProcessPendingJobs uses to decide whether
        /// analysis jobs are listed.
        /// </summary>
        public bool IsLicensingValid()
        {
            try
            {
                using (var dev = Device())
                {
                    return dev.Licenses.IsLicensingValid;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }

        /// <summary>
        /// Uses a dedicated service object scoped to the job, disposed at the end of the block, in
        /// place of a device server.
        /// </summary>
        public string GetProcessingModel(int alysJobID)
        {
            try
            {
                using(var svc = new Solletra.IncuCyte.Server.ComInterop.Impls.GetProcessingModelMember.GetProcessingModelServices(alysJobID))
                {
                    return Solletra.IncuCyte.Server.ComInterop.Impls.SrInteropServicesBasedImpl.GetProcessingModel(svc, alysJobID);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }

        }

        /// <summary>
        /// Returns a colour channel's display name and units as two lines separated by "\n".
        /// </summary>
        public string GetCubeColorDisplayInfo(int aCubeId, int aColorPosition, int aAcquisitionType)
        {
            try
            {
                using(var dev = Device())
                {
                    var ctc = aCubeId.ToCubeTypeCode();
                    var ctv = aColorPosition.ToColorChannelType();
                    var atc = aAcquisitionType.ToAcquisitionTypeCode();
                    // The colour position selects which of the cube's colours is used, through the
                    // channel type's colour code.
                    var cs = dev.ReferenceData.GetCube(aCubeId).Colors[ctv.CodeColor];

                    // The second argument to both display helpers is true for every acquisition
                    // type except FocusCalibration, so name and units are computed under the same
                    // conditions.
                    var name = CubeColor.GetDisplayName(cs.Name, atc != AcquisitionTypeCode.FocusCalibration, ctv.IsColor2, ctc);
                    var units = CubeColor.GetDisplayUnits(cs.Units, atc != AcquisitionTypeCode.FocusCalibration, ctv.IsColor2, ctc);
                    return name + "\n" + units;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LogErr(ex);
                throw;
            }
        }
    }
}
