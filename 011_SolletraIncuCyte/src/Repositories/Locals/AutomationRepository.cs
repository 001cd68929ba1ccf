/*
 * Lets an automation client drive the instrument: it reports drawer, device, automation-mode and
 * scan-time state, opens and closes the drawer, stops activity, switches automation mode, clones a
 * vessel with its analysis into a new on-demand schedule, starts an immediate scan and reads
 * confluence results. Each public entry point first checks that the hardware build supports
 * automation, and the drawer, scan-start and vessel-creation paths add further checks on the
 * device, the optics and the data before anything changes. Both schedule-building paths end in the
 * private ApplySchedule, which turns a non-Ok result into AutomationApplyScheduleException. Most
 * actions that change state also write a client log entry once the request call has returned.
 */
using System;
using System.Linq;

using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Activities;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Exceptions;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.Exceptions;

using Solletra.IncuCyte.Texts;

using Solletra.IncuCyte.Automations;
using Solletra.IncuCyte.Automations.Exceptions;
using ProcDefs = Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;
using HardwareConfig = Solletra.IncuCyte.Models.Devices.HardwareConfig;

namespace Solletra.IncuCyte.Repositories.Locals
{
    /// <summary>
    /// All state comes from the shared RepositorySet passed to the base class, so the same database
    /// context, device status and OS link serve every call.
    /// </summary>
    public class AutomationRepository : LocalRepository
    {
        
        public AutomationRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        {
        }


// drawer states



        public DrawerStatusTypeCode GetDrawerState()
        {
            // Needs only a supporting hardware build, not automation mode, so the drawer can be
            // read while automation is off.
            AssertHardwareSupportsAutomation("GetDrawerState");
            // Reads the drawer from the stored status row rather than from the controller.
            return DbEnumTypeConverter.ToDrawerStatusTypeCode(RepositorySet.DeviceStatuses.CurrentStatusEntity().DrawerStatusTypeID);
        }

        public void OpenDrawer()
        {
            // The hardware check runs before the automation-mode check, so an unsupported build
            // reports IncompatibleConfigurationException even when the mode is off.
            AssertHardwareSupportsAutomation("OpenDrawer");
            AssertAutomationModeEnabled("OpenDrawer");
            RepositorySet.OS.Senior.OpenDrawer();
            // The log entry is written after the controller call returns, so a call that throws
            // leaves no log entry.
            AddLogEntry("Automation Open Drawer requested.");
        }

        public void CloseDrawer()
        {
            AssertHardwareSupportsAutomation("CloseDrawer");
            AssertAutomationModeEnabled("CloseDrawer");
            RepositorySet.OS.Senior.CloseDrawer();
            AddLogEntry("Automation Close Drawer requested.");
        }

        /// <summary>
        /// Does not require automation mode; only the build type, the source vessel, the filter
        /// module and the analysis are checked. It returns the ID of the new vessel.
        /// </summary>
        public int CreateVessel(string vesselName, int sourceVesselID, int sourceProcDefID, int automationUserID)
        {
            AssertHardwareSupportsAutomation("CreateVessel");

            // The source must have been scanned and must not be deleted; a null result becomes
            // VesselNotFoundException in AssertVessel.
            var sourceVessel = RepositorySet.Vessels.TableWrap.GetScannedVesselNotDeleted(sourceVesselID);
            AssertVessel(sourceVessel, sourceVesselID);
            // The source vessel's filter module must equal the one currently installed, or
            // OpticsMismatchException is thrown before any copying starts.
            AssertCubeMatch(sourceVessel.ScanOpticsConfig.Cube.CubeID, "CreateVessel");

            var db = DbContext.MainDbContext.DB;
            // Takes the source vessel's earliest scan, ordered by ScanDateTime. That scan's time
            // then locates the Scan row, and from it the layout, slot and tray the vessel sat in.
            var vesselscan = (from x in db.VesselScans
                             where x.VesselID == sourceVesselID
                             orderby x.ScanDateTime
                             select x).FirstOrDefault();
            // Each lookup in this chain throws IncuCyteException naming the missing value, for
            // example "lv cannot be null", and the later lookups depend on the earlier ones.
            AssertNotNull_CreateVessel(vesselscan, "vesselscan1");

            var scan = (from x in db.Scans
                        where x.ScanDateTime == vesselscan.ScanDateTime
                        select x).FirstOrDefault();
            AssertNotNull_CreateVessel(scan, "scan1");

            var lv = (from x in db.LayoutVessels 
                        where x.LayoutID == scan.LayoutID && x.VesselID == sourceVesselID
                        select x).FirstOrDefault();
            AssertNotNull_CreateVessel(lv, "lv");
            
            var lt = (from x in db.LayoutTrays
                        where x.LayoutID == lv.LayoutID && x.TrayPosition == lv.TrayPosition
                        select x).FirstOrDefault();
            AssertNotNull_CreateVessel(lt, "lt");

            var layout = (from x in db.Layouts
                            where x.LayoutID == lv.LayoutID
                            select x).FirstOrDefault();
            AssertNotNull_CreateVessel(layout, "l");

            var now = DateTime.Now;

            var entireSrcCube = IcDbTypeConverter.Convert(sourceVessel.ScanOpticsConfig.Cube);
            // Builds a schedule tray from the source layout vessel, passing the layout's tray
            // count, the focus offset lookup and the licensed objective IDs.
            var entireSrcSchedTray = IcDbTypeConverter.ConvertScheduleVessel(entireSrcCube, lv, layout.LayoutTrays.Count, "N/A",
                RepositorySet.Vessels.GetFocusOffset, RepositorySet.Licenses.ValidObjectiveIDs);

            // The copy path runs schedule vessel, then copy-paste state stamped with the
            // automation user, then NewScheduleVessel, then apply state, which is marked as
            // created by automation.
            var entireSrcCopiedVessel = ScheduleVessel.CreateScheduleVessel(entireSrcSchedTray);

            var user = RepositorySet.Users.GetUser(automationUserID);
            var copyPasteState = entireSrcCopiedVessel.ToCopyPasteState(user.ID, user.UserName);

            var pasteVessel = new NewScheduleVessel(copyPasteState);
            var pasteVesselReady = pasteVessel.ToApplyState();
            pasteVesselReady.IsAutomation = true;
            // Copy the plate map
            var plateMap = entireSrcSchedTray.Documentation.PlateMap;
            // Plate map bytes are copied only when the source has a plate map with Info; otherwise
            // the new vessel keeps the plate map the apply state already holds.
            if (plateMap != null && plateMap.Info != null)
            {
                pasteVesselReady.Documentation.PlateMap.Bytes = RepositorySet.PlateMaps.GetPlateMapBytes(plateMap.Info.ID);
            }
            // The label is cut to the column's maximum length, so a long vesselName does not fail
            // the save.
            pasteVesselReady.Documentation.Label = vesselName.Limit(IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Name.MaxLen);
            // The notes record the source vessel, the analysis, the user and the time, so a copied
            // vessel can be traced back to its source.
            pasteVesselReady.Documentation.Notes = string.Format("Created from Vessel ID={0} and Analysis ID={1} by user {2} on {3}.", sourceVesselID, sourceProcDefID, user.UserName, now);
            // Limit caps the name at 50 characters, the same bound used for the label, so a
            // long timestamp format cannot push it past that length.
            pasteVesselReady.ScanPattern.Name = string.Format("CopyFrom SpID={0} {1}", pasteVesselReady.ScanPattern.ID, now).Limit(IncuCyteConstants.DB.IncuCyteDB.Tables.ScanPatterns.Columns.Name.MaxLen);
            // The name above reads ScanPattern.ID before this line sets it to 0, so the name keeps
            // the copied pattern's ID; swapping the two lines would write 0 into the name.
            pasteVesselReady.ScanPattern.ID = 0;
            pasteVesselReady.ScanPattern.SamplePattern = false;

            // ScheduleJob
            var procDefEntity = RepositorySet.ProcDefs.TableWrap.GetProcDef(sourceProcDefID, true);
            // The lookup above is asserted: a missing analysis definition has thrown ProcDefNotFoundException there.
            var jobTypeCode = DbEnumTypeConverter.ToJobTypeCode(procDefEntity.JobTypeID);
            AssertProcDef(procDefEntity, sourceProcDefID);
            var jobType = jobTypeCode.ToJobType();
            // Loads the domain analysis definition through the repository for its job type, which
            // AssertCompatibleProcDef then checks against the source vessel.
            var procDef = RepositorySet.ProcDefs.GetJobTypeProcDefRepository(jobType).GetProcDef(sourceProcDefID);
            AssertCompatibleProcDef(procDef, sourceVessel);

            // The schedule job has ID 0, empty name and notes, the source analysis and the
            // automation user.
            var scheduleJobState = new ScheduleJobState();
            scheduleJobState.ID = 0;
            scheduleJobState.JobType = jobTypeCode;
            scheduleJobState.ProcDefID = sourceProcDefID;
            scheduleJobState.Notes = "";
            scheduleJobState.Name = "";
            scheduleJobState.Swells = new System.Collections.Generic.List<Solletra.IncuCyte.Models.Domain.Vessels.SwellState>();
            // The job's swell list is copied from the scan pattern of the source layout vessel, so
            // the new job covers the same swells as the source.
            foreach (var swellEntity in lv.ScanPattern.ScanPatternSwells)
            {
                var swell = IcDbTypeConverter.Convert(swellEntity);
                scheduleJobState.Swells.Add(swell);
            }
            scheduleJobState.UserID = automationUserID;

            pasteVesselReady.ScheduleJob = scheduleJobState;

            // Now finally apply the vessel
            var st = RepositorySet.Schedules.CurrentOpticsConfig;
            var applySchedule = new OnDemandScheduleApplyState();
            applySchedule.ApplyingUserID = automationUserID;
            applySchedule.OpticsConfigID = st.ID;
            applySchedule.PreEditID = 0;
            // Marks the save as starting a scan rather than updating the current schedule;
            // ScanTime is left null below.
            applySchedule.SaveIsStartScanNotUpdateCurrent = true;
            applySchedule.ScheduleGroup = new OnDemandScheduleGroupApplyState();
            applySchedule.ScheduleGroup.Layout = new ApplyScheduleLayoutState();
            applySchedule.ScheduleGroup.Layout.ID = 0;
            applySchedule.ScheduleGroup.Layout.Trays = new System.Collections.Generic.List<ApplyScheduleTrayState>();
            applySchedule.ScheduleGroup.ScanTime = default(DateTime?);

            // The source tray is rebuilt without vessels, and the copied vessel is placed in its
            // first cutout.
            var fullScheduleVessel = new ScheduleTray(IcDbTypeConverter.ConvertScheduleTrayVesselless(lt));
            var sched_tray = fullScheduleVessel.ToApplyState();
            sched_tray.Cutouts[0].Vessel = pasteVesselReady;

            applySchedule.ScheduleGroup.Layout.Trays.Add(sched_tray);

            var aDrawer = new Solletra.IncuCyte.Models.Devices.Drawers.Drawer();
            // Fills the rest of the drawer with empty trays. If the drawer fits 4 of this tray, 3
            // empty trays follow the filled one. A result of 1 or less adds none, since the loop
            // needs a count above zero.
            var numTraysToFill = aDrawer.FitsHowMany(fullScheduleVessel) - 1;
            for (int fillCount = numTraysToFill; fillCount > 0; fillCount--)
            {
                applySchedule.ScheduleGroup.Layout.Trays.Add(Solletra.IncuCyte.Models.Devices.Drawers.Drawer.EmptyScheduleTray.ToApplyState());
            }

            // Creating the vessel does not raise the schedule change signal; BeginScan does raise
            // it.
            ApplySchedule(applySchedule, raiseScheduleChangeSignal: false);


            AddLogEntry(string.Format("Automation Create Vessel requested for vesselName={0}, sourceVesselID={1}, sourceProcDefID={2}.", vesselName, sourceVesselID, sourceProcDefID));
            // The ID is read from the same apply state object that ApplySchedule was given, after
            // that call has returned.
            return pasteVesselReady.ID.Value;

        }

        private void AssertNotNull_CreateVessel(object o, string argName)
        {
            AssertNotNull(o, argName);
        }

        /// <summary>
        /// Requires automation mode, an activity that lets an on-demand scan start and a closed
        /// drawer, checked in that order. Any failure throws before the schedule is touched.
        /// </summary>
        public int BeginScan(int vesselID, int automationUserID)
        {
            AssertHardwareSupportsAutomation("BeginScan");
            AssertAutomationModeEnabled("BeginScan");

            var deviceActivity = RepositorySet.DeviceStatuses.CurrentDeviceActivity;
            if (!deviceActivity.IsOnDemandScanStartable())
            {
                throw new DeviceActivityBlocksApplyScheduleException(deviceActivity);
            }

            var user = RepositorySet.Users.GetUser(automationUserID); // This method throws if userId is invalid

            var drawerState = RepositorySet.DeviceStatuses.CurrentDrawerStatus;
            if (drawerState != DrawerStatusTypeCode.Closed)
            {
                throw new DrawerStatusBlocksActionException(drawerState);
            }

            var sourceVessel = RepositorySet.Vessels.TableWrap.GetVesselNotDeleted(vesselID);
            AssertVessel(sourceVessel, vesselID);

            // Get the LVS of this Vessel
            var db = DbContext.MainDbContext.DB;
            // Picks the vessel's layout vessel with the lowest LayoutID. It then takes the first
            // schedule group on that layout by ScheduleGroupID and the OnDemand schedule for that
            // group.
            var lv = (from x in sourceVessel.LayoutVessels
                             orderby x.LayoutID                             
                             select x).FirstOrDefault();


            AssertNotNull_BeginScan(lv, "lv");
            var layout = (from x in db.Layouts
                          where x.LayoutID == lv.LayoutID
                          select x).FirstOrDefault();
            AssertNotNull_BeginScan(layout, "layout");

            var schedGroup = (from x in db.ScheduleGroups
                              where x.LayoutID == lv.LayoutID
                              orderby x.ScheduleGroupID
                              select x).FirstOrDefault();
            AssertNotNull_BeginScan(schedGroup, "schedGroup");

            var scheduleTypeID = DbEnumTypeConverter.ToScheduleTypeCodeValue(ScheduleTypeCode.OnDemand);
            // The filter on ScheduleTypeID means a group whose schedule is not on-demand yields
            // null here and fails with "sched_entity cannot be null".
            var sched_entity = (from x in db.Schedules
                                where x.ScheduleTypeID == scheduleTypeID && x.ScheduleID == schedGroup.ScheduleID
                                select x).FirstOrDefault();
            AssertNotNull_BeginScan(sched_entity, "sched_entity");

            // Convert to IC Models.Domain object
            var schedOnDemand = IcDbTypeConverter.ConvertOnDemandSchedule(sched_entity,
                RepositorySet.Vessels.GetFocusOffset, RepositorySet.Licenses.ValidObjectiveIDs);

            // First throws if the converted schedule has no vessels; the null check that follows
            // handles only a null first element.
            var schedV_st = schedOnDemand.GetVessels().First();
            AssertNotNull_BeginScan(schedV_st, "schedV_st");
            // Attaches the vessel's schedule job to the first schedule vessel before the schedule
            // is wrapped and turned into an apply state.
            RepositorySet.Schedules.ApplyScheduleJobTo(schedV_st);

            var schedVessel = new OnDemandSchedule(schedOnDemand);
            // Setting the scan time to now requests an immediate scan from the re-applied
            // on-demand schedule.
            schedVessel.ScheduleGroup.ScanTime = Models.Domain.Vessels.ScanDateTime.Now;
            var schedVessel_st = schedVessel.ToApplyState(true, automationUserID);

            // The filter module check comes after the apply state is built but before
            // ApplySchedule, so a mismatch still leaves the schedule unchanged.
            AssertCubeMatch(schedVessel.OpticsConfig.Cube.ID, "BeginScan");
            // Now finally apply the schedule vessel

            ApplySchedule(schedVessel_st, raiseScheduleChangeSignal: true);


            AddLogEntry(string.Format("Automation Begin Scan requested for vesselID={0}.", vesselID));
            // The index is the new scan's zero-based index, as the scan time and confluence lookups
            // take it, so with 3 existing scans it returns 3. It counts the scan times present now
            // and does not wait for the new scan to be stored.
            var nextScanIndex = RepositorySet.Vessels.GetVesselScanTimes(vesselID).Count();
            return nextScanIndex;
        }
        private void AssertNotNull_BeginScan(object o, string argName)
        {
            AssertNotNull(o, argName);
        }

        /// <summary>
        /// Returns 0 for a vessel that exists but has no scans; an unknown or deleted vessel throws
        /// VesselNotFoundException.
        /// </summary>
        public int GetScanCount(int vesselID)
        {
            AssertHardwareSupportsAutomation("GetScanCount");
            var sourceVessel = RepositorySet.Vessels.TableWrap.GetVesselNotDeleted(vesselID);
            AssertVessel(sourceVessel, vesselID);
            return RepositorySet.Vessels.GetVesselScanTimes(vesselID).Count();
        }
        public DateTime GetAbsoluteScanTime(int vesselID, int scanTimeIndex)
        {
            AssertHardwareSupportsAutomation("GetAbsoluteScanTime");
            var sourceVessel = RepositorySet.Vessels.TableWrap.GetVesselNotDeleted(vesselID);
            AssertVessel(sourceVessel, vesselID);

            // Scan times are sorted ascending, so index 0 is the earliest. With 3 scans, index 2
            // returns the latest and index 3 or -1 throws ScanVesselNotFoundException.
            var scanTimes = RepositorySet.Vessels.GetVesselScanTimes(vesselID).OrderBy(t => t).ToArray();
            if (scanTimeIndex < 0 || scanTimeIndex >= scanTimes.Length)
            {
                throw new ScanVesselNotFoundException(string.Format("ScanTimeIndex={0} is out of range for Vessel={1}", scanTimeIndex, vesselID));
            }
            return scanTimes[scanTimeIndex];
        }

        public TimeSpan GetRelativeScanTime(int vesselID, int scanTimeIndex)
        {
            AssertHardwareSupportsAutomation("GetRelativeScanTime");
            var sourceVessel = RepositorySet.Vessels.TableWrap.GetVesselNotDeleted(vesselID);
            AssertVessel(sourceVessel, vesselID);

            var scanTimes =RepositorySet.Vessels.GetVesselScanTimes(vesselID).OrderBy(t => t).ToArray();
            if (scanTimeIndex < 0 || scanTimeIndex >= scanTimes.Length)
            {
                throw new ScanVesselNotFoundException(string.Format("ScanTimeIndex={0} is out of range for Vessel={1}", scanTimeIndex, vesselID));
            }
            // Times are relative to the earliest scan. If scans were at 10:00, 12:00 and 14:30,
            // index 2 gives 4:30:00 and index 0 always gives zero.
            var firstScanTime = scanTimes.First();
            return scanTimes[scanTimeIndex] - firstScanTime;
        }

        public IcDeviceStatus GetDeviceStatus()
        {
            AssertHardwareSupportsAutomation("GetDeviceStatus");
            var dbStatus = RepositorySet.DeviceStatuses.CurrentStatusEntity();
            // Activity is converted from the stored activity type ID, and the percentage is taken
            // as stored.
            return new IcDeviceStatus
                       {
                           Activity = IcDbTypeConverter.ConvertDeviceActivityTypeCodeID(dbStatus.DeviceActivityTypeID),
                           ActivityPercentComplete = dbStatus.PercentageComplete
                       };
        }

        public bool GetIsAutomationMode()
        {
            AssertHardwareSupportsAutomation("GetIsAutomationMode");
            return RepositorySet.DeviceStatuses.CurrentStatusEntity().IsAutomationMode;
        }

        /// <summary>
        /// Unlike GetIsAutomationMode this never throws for an unsupported build; it returns false,
        /// so callers can probe without catching.
        /// </summary>
        public bool AutomationModeSupportedAndEnabled()
        {
            if (!HardwareSupportsAutomation())
            {
                return false;
            }
            return RepositorySet.DeviceStatuses.CurrentStatusEntity().IsAutomationMode;
        }

        public void ToggleAutomationMode(bool enableAuto, int? userID)
        {
            AssertHardwareSupportsAutomation("ToggleAutomationMode");
            var autoMode = GetIsAutomationMode();
            // Returns early when the mode already matches, so nothing is logged, the schedule is
            // not cleared and no notification is queued.
            if (autoMode && enableAuto || !autoMode && !enableAuto)
            {
                return; // Already in correct mode
            }
            var dbStatus = RepositorySet.DeviceStatuses.CurrentStatusEntity();
            // The flag is changed on the status entity itself; the controller is told through a
            // post-commit task on the context, not by a direct call here.
            dbStatus.IsAutomationMode = enableAuto;
            string extraInfo = "";
            if (!enableAuto)
            {
                var drawerState = DbEnumTypeConverter.ToDrawerStatusTypeCode(dbStatus.DrawerStatusTypeID);
                // Turning automation off with the drawer not closed only adds a warning to the log
                // text; the toggle still goes ahead.
                if (drawerState != DrawerStatusTypeCode.Closed)
                {
                    var fmt = new MessageFormatter();
                    extraInfo = fmt.DisableAutomationModeButDrawerNotClosed(drawerState.ToString());
                    // Do not prevent Client Toggle because we don't want to get ourselves into a locked-out state
                }

            }
            AddLogEntry(string.Format("Automation IsAutomationMode set to {0}.{1}", enableAuto, extraInfo));
            // The schedule is cleared only when enabling with a user ID. Disabling, or enabling
            // with a null userID, leaves the current schedule alone.
            if (enableAuto && userID.HasValue)
            {
                RepositorySet.Schedules.ClearSchedule(userID.Value, null); // must be a logged in User
            }
            RepositorySet.DbContext.AddPostCommitTask(RepositorySet.OS.Senior.AutomationModeChanged);
        }

        public Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks.AlysJobTaskCompletionStatus GetScanConfluenceStatus(int jobId, int vesselId, int scanIndex)
        {
            AssertHardwareSupportsAutomation("GetScanConfluenceStatus");

            // The index goes through GetAbsoluteScanTime, so an unknown vessel or out-of-range
            // index throws before the job lookup, and the job status is looked up by that scan's
            // time.
            var scanTime = GetAbsoluteScanTime(vesselId, scanIndex);
            return RepositorySet.Jobs.GetAlysJobStatus(jobId, scanTime);
        }

        public System.Collections.Generic.List<IcConfluenceData> GetScanConfluence(int jobId, int vesselId, int scanIndex)
        {
            AssertHardwareSupportsAutomation("GetScanConfluence");

            var scanTime = GetAbsoluteScanTime(vesselId, scanIndex);
            // The BasicAnalyzer job repository is cast through object to BaJobRepository; if it is
            // another type, the cast throws InvalidCastException.
            var metrics = ((BaJobRepository)(object)RepositorySet.Jobs.GetJobTypeRepository(JobTypeCode.BasicAnalyzer.ToJobType())).GetPhaseMetrics(jobId, scanTime).Cast<MetricSetState<IPhaseMetrics>>().ToList();

            // One entry per swell and site pair; Confluence_Percent is null when a pair has no
            // metrics.
            return metrics.Select(n => new IcConfluenceData(n.SwellSitePair.Swell, n.SwellSitePair.SwellSite, n.Metrics?.Confluence_Percent)).ToList();
        }


        /// <summary>
        /// Needs only a supporting build, not automation mode, so activity can be stopped even with
        /// automation off.
        /// </summary>
        public void StopActivity()
        {
            AssertHardwareSupportsAutomation("StopActivity");
            RepositorySet.OS.Senior.StopControllerActivity();
            AddLogEntry("Automation Stop Activity requested.");
        }

        // private ----------------------

        private void AssertCubeMatch(int vesselsCubeID, string methodName)
        {
            // Compares against the filter module of the current optics configuration; the message
            // names the calling method and both cube IDs.
            var st = RepositorySet.Schedules.CurrentOpticsConfig;
            if (vesselsCubeID != st.Cube.ID) {
                throw new OpticsMismatchException(
                    String.Format("'{0}' is restricted to the current Filter Module.", methodName) +
                    string.Format(" The vessel uses Filter Module ID={0} but the current Filter Module is ID={1}.", vesselsCubeID, st.Cube.ID),
                    Array.Empty<object>());
            }
        }

        public int GetVesselsFirstJobId(int vesselId)
        {
            AssertHardwareSupportsAutomation("GetVesselsFirstJobId");

            // The catch wraps every exception, including the JobNotFoundException thrown just
            // above, so callers always get a JobNotFoundException with "Analysis not found" and
            // the cause inside.
            try {
                // The vessel's first job is the one with the lowest JobID, not the earliest
                // created.
                var jobs = RepositorySet.Jobs.AllSearchJobsForVesselID(vesselId).OrderBy(x => x.JobID).FirstOrDefault();
                if (jobs == null) {
                    throw new Solletra.IncuCyte.Models.Domain.Jobs.JobNotFoundException(string.Format("Vessel ID: {0} does not have an analysis.", vesselId), Array.Empty<object>());
                }

                return jobs.JobID;
            } catch (Exception e) {
                throw new Solletra.IncuCyte.Models.Domain.Jobs.JobNotFoundException(e, string.Format("Analysis not found for Vessel ID: {0}", vesselId), null);
            }

        }

        private void AssertAutomationModeEnabled(string methodName)
        {
            // Goes through GetIsAutomationMode, so the hardware check runs again before the mode
            // is read.
            if (!GetIsAutomationMode())
            {
                throw new AutomationModeException(methodName + " requires AutomationMode to be set but it is not.", Array.Empty<object>());
            }
        }

        private void AddLogEntry(string entry)
        {
            // Every automation log line goes to the client log with no format arguments, so the
            // entry text is used as given.
            RepositorySet.Logs.AddClientEntry(entry, Array.Empty<object>());
        }

        private void AssertVessel(Vessel v, int vesselID)
        {
            if (v == null)
            {
                throw new VesselNotFoundException(string.Format("Vessel ID={0} was not found.", vesselID));
            }
        }
        private void AssertProcDef(Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef val, int procDefID)
        {
            if (val == null)
            {
                throw new Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ProcDefNotFoundException(
                    string.Format("Analysis Definition ID={0} was not found.", procDefID),
                    Array.Empty<object>());
            }
        }
        /// <summary>
        /// Three checks run in order: the vessel's acquisition type must support the job type, a
        /// job type needing a license must be licensed, and the definition must appear among those
        /// compatible with the vessel's cube, magnification, image channels and microns per pixel.
        /// </summary>
        private void AssertCompatibleProcDef(ProcDefs.ProcDefState pdef_state, Vessel v)
        {
            var cubeID = v.ScanOpticsConfig.CubeID;
            var magnification = DbEnumTypeConverter.ToObjectiveMagnificationCode(v.ScanOpticsConfig.Objective.ObjectiveMagnificationTypeID);
            var mpp = pdef_state.MicronsPerPixel;
            var jobType = pdef_state.JobType.ToJobType();
            var acqType = AcquisitionTypeCodeExtensions.ToAcquisitionTypeCode(v.AcquisitionTypeID).ToAcquisitionType();
            if (!acqType.SupportedJobTypes.Contains(jobType))
            {
                throw new IncompatibleProcDefException(
                    string.Format("Analysis Definition ID={0} is {1} which is not supported by Vessel ID={2} scan type {3}.", pdef_state.ID, jobType, v.VesselID, acqType),
                    Array.Empty<object>());
            }
            if (jobType.RequiresLicense && !RepositorySet.Licenses.ValidJobTypes.Contains(jobType.TypeCode))
            {
                throw new IncompatibleProcDefException(
                    string.Format("Analysis Definition ID={0} is {1}. A license is required.", pdef_state.ID, jobType),
                    Array.Empty<object>());
            }

            var procDefRepository = RepositorySet.ProcDefs.GetJobTypeProcDefRepository(jobType);
            var ics = IcDbTypeConverter.ToImageChannelOnStateSet(v);

            // The compatible list is built from the vessel's optics and channels but the
            // definition's own microns per pixel; definition 12 passes only if 12 appears among
            // the returned IDs.
            var procDefIDs = procDefRepository.GetCompatibleProcDefs(cubeID, magnification, ics, mpp).ToArray().Select(val => val.ID).ToArray();
            if (!procDefIDs.Contains(pdef_state.ID))
            {
                throw new IncompatibleProcDefException(
                    string.Format("Analysis Definition ID={0} is not compatible with Vessel ID={1}.", pdef_state.ID, v.VesselID),
                    Array.Empty<object>());
            }
        }

        private void AssertNotNull(object o, string argName)
        {
            if (o == null)
            {
                // The message is the lookup's label plus "cannot be null", which is the only clue
                // to which query found nothing.
                throw new IncuCyteException(argName + " cannot be null", Array.Empty<object>());
            }
        }


        private void ApplySchedule(Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.OnDemandScheduleApplyState val, bool raiseScheduleChangeSignal)
        {
            try
            {
                // Applies through the context's MainPreEntityFrameworkDB schedule store; any
                // result other than Ok becomes AutomationApplyScheduleException with the result
                // type, message and details.
                var applyResult = RepositorySet.DbContext.MainDbContext.MainPreEntityFrameworkDB.Schedules.Apply(val, true, null, raiseScheduleChangeSignal);
                if (applyResult.ResultType != ApplyScheduleResultTypeCode.Ok)
                {
                    throw new AutomationApplyScheduleException(
                        string.Format("Failed to apply schedule. {0}. {1} {2}",
                        applyResult.ResultType, applyResult.Message, applyResult.Details),
                        Array.Empty<object>());
                }
            }
            catch (Solletra.IncuCyte.Models.Domain.Schedules.ScheduleDurationException e)
            {
                // On ScheduleDurationException a fixed line is logged. The exception is rethrown
                // as AutomationApplyScheduleException only if its result is not Ok; with an Ok
                // result the method returns normally.
                var details = "Unknown schedule duration mode detected";

                RepositorySet.Logs.AddClientEntry(details, Array.Empty<object>());

                if (e.Result.ResultType != ApplyScheduleResultTypeCode.Ok)
                {
                    throw new AutomationApplyScheduleException(
                        string.Format("Failed to apply schedule. {0}. {1} {2}",
                        e.Result.ResultType, e.Result.Message, e.Result.Details),
                        Array.Empty<object>());
                }
            }
        }

        private void AssertHardwareSupportsAutomation(string methodName)
        {
            if (!HardwareSupportsAutomation())
            {
                throw new IncompatibleConfigurationException(
                    methodName + " requires a build type that supports automation operations.", Array.Empty<object>());
            }
        }

        private bool HardwareSupportsAutomation()
        {
            // Builds a new HardwareConfig from device status on every call, so each entry point
            // checks the build type afresh instead of using a cached value.
            var hc = new HardwareConfig(RepositorySet.DeviceStatuses.GetHardwareConfig());
            return hc.BuildType.SupportsAutomationMode;
        }
    }
}
