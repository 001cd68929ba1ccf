/*
 * Declares the notices and questions of scan scheduling: applying, refreshing and undoing
 * schedules, removing, restoring or copying vessels, scan-once timing and limits on scan length.
 * Each member takes an owner first. The bool-returning members hand a result back to the caller.
 */
using System;
using System.Collections.Generic;
using Solletra.Collections;
using Solletra.IO;
using Solletra.IncuCyte.Client.Models.Tracking;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    /// <summary>
    /// The messages the desktop program shows for this area; the program's message box implements it.
    /// </summary>
    public interface IScheduleMessageService
    {
        /// <summary>
        /// This and ConfirmUseSamplePattern also receive the user's preferences.
        /// </summary>
        bool NoScansScheduledForVessel(object owner, IncuCyteUserPreferences userPrefs);
        bool YouMustSelectAScanScheduleGroup(object owner);
        bool ConfirmResetTimeline(object owner);
        bool ConfirmUseSamplePattern(object owner, IncuCyteUserPreferences userPrefs);
        bool ConfirmCancellingWizard(object owner);
        bool ConfirmVesselRemovalForOnDemandScan(object owner);
        void ScheduleModificationProhibited(object owner);
        void InvalidExperimentDuration(object owner);
        void ExperimentAlreadyCompleted(object owner);
        void ApplyRepeatingScheduleRefusedRemovedVessel(object owner);
        void ApplyScheduledRefusedEditImmutablesOn(object owner);
        void ApplyScheduledRefusedWhileDeviceScanning(object owner);
        void ApplyScheduleFailed(object owner, Exception ex);
        void ApplyScheduleInvalidLayout(object owner);
        /// <summary>
        /// Gets the apply result whose type the caller did not recognise.
        /// </summary>
        void ApplyScheduleRefusedUnknownResultType(object owner, IApplyScheduleResult result);
        /// <summary>
        /// Gets the name of the user who changed the schedule, and returns a bool.
        /// </summary>
        bool ApplyStaleSchedule(object owner, string modifyingUser);
        void CannotUpdateScheduleJob(object owner);
        void UpdatedScheduleButNotScheduleJobs(object owner, string details);
        void CannotUpdateScheduleOpticsMismatch(object owner);
        bool UpcomingScansConfirmChangesWillBeLostOnConnectionChange(object owner);
        void UpcomingScansFailureRepeatingChangeCausedOnDemandScanTimeOverlap(object owner);
        void UpcomingScansFailureRepeatingScanTimesOverlap(object owner);
        void FailureToRestoreVesselDueToDeletion(object owner);
        void FailureToRestoreVesselDueToMissingVesselType(object owner);
        void FailureToRestoreVesselDueToMissingTrayType(object owner);
        void FailureToCopyVesselDueToDeletion(object owner);
        void FailureToCopyVesselDueToMissingVesselType(object owner);
        void FailureToCopyVesselDueToMissingTrayType(object owner);
        void RestoredVesselHasContinuingJobs(object owner);
        /// <summary>
        /// Gets the device activity that blocks the on-demand scan.
        /// </summary>
        void ScanOnDemandScanProhibited(object owner, DeviceActivity activity);
        void ScheduleAutoRefreshed(object owner);
        /// <summary>
        /// scheduleUpdated passes whether the schedule was updated, so the message can differ.
        /// </summary>
        void VesselNoLongerEditable(object owner, bool scheduleUpdated);
        void ScheduleAutoRefreshedVesselRemoved(object owner);
        bool ScheduleAutoRefreshedEmpty(object owner);
        bool ConfirmVesselRemoval(object owner);
        bool ConfirmUndoScheduleChanges(object owner);
        void AnalysisJobTypeNoProcessingDefinitions(object owner);
        /// <summary>
        /// Returns bool?, giving the caller three outcomes: true, false or null.
        /// </summary>
        bool? SaveScheduleChangesBeforeProceeding(object owner);
        bool ConfirmLoseScheduleChangesBeforeProceeding(object owner);
        /// <summary>
        /// Gets a wait in seconds.
        /// </summary>
        void ScanOnceNotStarted(object owner, int secondsToWait);
        void ScanOnceConflictsWithNextDailyScan(object owner);
        bool ConfirmScanOnceCloseToNextDailyScan(object owner);
        bool ConfirmDeveloperScanOnceOnRealMachine(object owner);
        /// <summary>
        /// Scan-time limits are passed in hours. The scan group and single-vessel limits that
        /// follow are passed as heated minutes. Each limit has a separate member for SX1.
        /// </summary>
        bool ConfirmExcessiveScanTime(object owner, int maxScanHours);
        bool ConfirmExcessiveScanTimeForSX1(object owner, int maxScanHours);
        bool ConfirmExcessiveScanGroupScan(object owner, int maxHeatedMinutes);
        bool ConfirmExcessiveScanGroupScanForSX1(object owner, int maxHeatedMinutes);
        bool ConfirmExcessiveSingleVesselScan(object owner, int maxHeatedMinutes);
        void NoVesselsInSchedule(object owner);
        /// <summary>
        /// Gets the edition as IcEdition.
        /// </summary>
        void NoScannedVesselsAvailable(object owner, IcEdition edition);
        /// <summary>
        /// Gets the two scan times that are too close, and returns a bool.
        /// </summary>
        bool ScansTooClose(object owner, DateTime firstScan, DateTime secondScan);
    }
}
